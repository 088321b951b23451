/*
 * Reads and writes the formula-tab settings of the module over AT commands for the UART1, UART2
 * and LORA channels: a JSON template, ten formula slots, a trigger option with two length limits,
 * and output-enable flags. It also converts these settings between saved command lists and the
 * form, and runs a guided network setup. The query and set handlers each start a worker thread,
 * copy control values through Invoke, and send one command at a time with uartTxString, waiting on
 * uartRxLine for an OK. The set paths collect failures in the shared errfmt field, and each set
 * handler takes and clears it once at the end. intoCmdModeCheck must return 0 before the wizard in
 * btzyguidetcp_Click shows its first page.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using A600_CAT1_04_debugger;
using static A600_CAT1_04_debugger.priberex_jkzx_123_cat1;



namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Writes one channel's template, formulas and trigger settings to the module. sw is the
        /// channel prefix placed after AT+, so UART1 produces AT+UART1DJSONFMT. formula holds the
        /// slot boxes in slot order, and lenlimit needs at least two boxes. trigger must have index
        /// 0 to 2 selected, because SelectedIndex indexes cbtrigger directly, and -1 would throw.
        /// It runs on a worker thread and throws nothing for a rejected command: each failure line
        /// is appended to errfmt for the caller to report.
        /// </summary>
        private void DtJsonFmtSet(string sw,TextBox json ,TextBox[] formula, ComboBox trigger,TextBox[] lenlimit)
        {
            //获取值
            string jfmt = null;
            // These locals are filled on the UI thread and read afterwards on this worker thread,
            // so the UART commands below never touch a control.
            string[] fmla = null;
            int tggr = 0;
            string[] lenlmt = null;
            string res;
            // A single Invoke on the thread that owns lenlimit[1] reads every control. The
            // template, all formula boxes, the combo index and both limits therefore come from one
            // moment in the form.
            lenlimit[1].Invoke(new MethodInvoker(() =>
            {
                jfmt = json.Text;
                // The copy is sized from the number of boxes passed in, so the loop below sends
                // exactly one command per box.
                fmla = new string[formula.Length];
                for (int i = 0; i < formula.Length; i++)
                {
                    fmla[i] = formula[i].Text;
                }
                tggr = trigger.SelectedIndex;
                // lenlmt is created last inside the delegate, which is why the wait below checks
                // this array.
                lenlmt = new string[lenlimit.Length];
                for (int i = 0; i < lenlimit.Length; i++)
                {
                    lenlmt[i] = lenlimit[i].Text;
                }
            }));
            // Polls until the UI-side delegate has assigned lenlmt. From here on only the copied
            // values are used.
            while (lenlmt == null) { Thread.Sleep(1); }
            //设置JSON模板
            jfmt = jfmt.Replace("%", "value=%");
            // Each write is followed by a wait of up to 1000 ms. A reply without OK, including an
            // empty one, counts as a failure, and the method still goes on to the next command.
            uartTxString($"AT+{sw}DJSONFMT=\"{jfmt}\"\r\n");
            res = uartRxLine(new string[] { "OK" }, 1000);
            if (res.IndexOf("OK")< 0)
            {
                // errfmt collects failures across this method and the caller's later steps.
                // Appending to a null string yields just the new line.
                errfmt += $"{sw} JSON模板设置失败！\r\n";
            }
            //设置公式
            for (int i = 0; i < fmla.Length; i++)
            {

                // Every slot index is written whatever its content. A blank box sends an empty
                // quoted formula, which replaces the slot's old content on the module instead of
                // leaving it.
                if(fmla[i] != null && fmla[i] != "")
                {
                    // Slot numbers are zero-based on the wire and one-based in messages. The third
                    // box is sent as AT+UART1FORMULA=2,"..." and reported as the 3rd formula if it
                    // fails.
                    uartTxString($"AT+{sw}FORMULA={i},\"{fmla[i]}\"\r\n");
                    res = uartRxLine(new string[] { "OK" }, 1000);
                    if (res.IndexOf("OK") < 0)
                    {
                        errfmt += $"{sw} 第{i + 1}个公式设置失败！\r\n";
                    }
                }
                else
                {
                    // Same request with an empty formula, so the two branches differ only in the
                    // payload.
                    uartTxString($"AT+{sw}FORMULA={i},\"\"\r\n");
                    res = uartRxLine(new string[] { "OK" }, 1000);
                    if (res.IndexOf("OK") < 0)
                    {
                        errfmt += $"{sw} 第{i + 1}个公式设置失败！\r\n";
                    }
                }
            }
            //设置触发、数据长度限制
            string[] cbtrigger = new string[] { "TRIG_DISABLE", "TRIG_LEN", "TRIG_MB03" };
            // cbtrigger's order has to match the combo items. Selection 1 with limits 100 and 200
            // yields AT+UART1DTJSONOPT=TRIG_LEN,100,200. The limit texts are sent exactly as
            // typed.
            uartTxString($"AT+{sw}DTJSONOPT={cbtrigger[tggr]},{lenlmt[0]},{lenlmt[1]}\r\n");
            res = uartRxLine(new string[] { "OK" }, 1000);
            if (res.IndexOf("OK") < 0)
            {
                errfmt += $"{sw} 触发选项设置失败！\r\n";
            }
        }

        /// <summary>
        /// Reads UART1's formula settings from the module and shows them on the form, in this
        /// order: template, ten formula slots, trigger and limits, then two output flags. The work
        /// runs on a new thread so the 1000 ms reply waits do not freeze the form. Values reach the
        /// controls only through ShowTextBoxTxt, ShowComboSelIdx and SetCheckTrue/SetCheckFalse. A
        /// failed step shows its own message, and the handler ends with a completion message.
        /// </summary>
        private void btUart1DtJsonFmtInq_Click(object sender, EventArgs e)
        {
            // The order of the boxes defines the slot numbers: formula[i] receives the reply for
            // slot i.
            TextBox[] formula = new TextBox[]
            { txtUart1Formula1,
                          txtUart1Formula2,
                           txtUart1Formula3,
                           txtUart1Formula4,
                           txtUart1Formula5,
                           txtUart1Formula6,
                           txtUart1Formula7,
                           txtUart1Formula8,
                           txtUart1Formula9,
                           txtUart1Formula10 };
            // The lambda captures formula, which is built on the UI thread before the worker
            // starts.
            Thread th = new Thread(() =>
            {
                string fmla, res;
                //查询模板
                uartTxString("AT+UART1DJSONFMT?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                // Without OK in the reply the template box keeps its current text.
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART1 JSON模板获取失败！");
                }
                else
                {
                    // The reply must begin with the echoed prefix. Anything in front of it, such
                    // as a leftover line, is reported as a data error.
                    if (res.IndexOf("+UART1DJSONFMT:") == 0)
                    {
                        // Skips the prefix and the opening quote. Example: the reply
                        // +UART1DJSONFMT:"{"t":value=%}" followed by OK is first cut to
                        // {"t":value=%}, and then the replacement on the next line restores it to
                        // {"t":%}.
                        string jfmt = res.Substring(res.IndexOf("+UART1DJSONFMT:") + "+UART1DJSONFMT:\"".Length);
                        jfmt = jfmt.Substring(0, jfmt.LastIndexOf("\"")).Replace("value=%", "%");   //模板内可含引号；设置时 % 发为 value=%，这里还原
                        ShowTextBoxTxt(txtUart1DtJsonFmt, jfmt);
                    }
                    else
                    {
                        messagebox_show($"UART1 JSON模板获取失败（数据错误）！");
                    }
                }
                //查询公式
                for (int i = 0; i < 10; i++)
                {
                    // Slots 0 to 9 are queried one command at a time, matching the ten boxes.
                    uartTxString($"AT+UART1FORMULA={i}?\r\n");
                    res = uartRxLine(new string[] { "OK" }, 1000);
                    if (res.IndexOf("OK") < 0)
                    {
                        messagebox_show($"UART1 第{i + 1}个公式获取失败！");
                        // In this handler a failed slot ends the formula loop, so the remaining
                        // slots are not queried. The trigger and output queries below still run.
                        break;
                    }
                    else
                    {
                        // Only a reply that starts with the prefix is parsed; any other position
                        // counts as a data error.
                        int idx1 = res.IndexOf("+UART1FORMULA:");
                        if (idx1 == 0)
                        {
                            // Trace for +UART1FORMULA:3,"a*2" then OK. Skipping +UART1FORMULA:3
                            // leaves ,"a*2"... Dropping everything through the first quote leaves
                            // a*2"... Cutting at the next quote gives a*2.
                            fmla = res.Substring(idx1 + $"+UART1FORMULA:{i}".Length);
                            fmla = fmla.Substring(fmla.IndexOf("\"") + 1);
                            fmla = fmla.Substring(0, fmla.IndexOf("\""));
                            ShowTextBoxTxt(formula[i], fmla);
                        }

                        else
                        {
                            messagebox_show($"UART1 第{i + 1}个公式获取失败（数据错误）！");
                        }
                    }
                }
                //查询触发选项
                string[] cbtrigger = new string[]
                { "TRIG_DISABLE",
                                      "TRIG_LEN",
                                      "TRIG_MB03" };
                string trgr;
                uartTxString("AT+UART1DTJSONOPT?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART1 触发选项及数据长度限制获取失败！");
                }
                else
                {
                    // The expected reply is +UART1DTJSONOPT:TRIG_LEN,100,200 followed by CRLF.
                    // Unlike the template and formula checks, this prefix may appear anywhere in
                    // the reply.
                    if (res.IndexOf("+UART1DTJSONOPT:") >= 0)
                    {
                        // With that reply, trgr becomes TRIG_LEN,100,200 and is cut at the first
                        // comma to TRIG_LEN, which selects combo index 1. A name that is not among
                        // the three leaves the combo selection unchanged.
                        trgr = res.Substring(res.IndexOf("+UART1DTJSONOPT:") + "+UART1DTJSONOPT:".Length);
                        trgr = trgr.Substring(0, trgr.IndexOf(","));
                        for (int i = 0; i < 3; i++)
                        {
                            if (cbtrigger[i] == trgr)
                            {
                                ShowComboSelIdx(cbtrigger1, i);
                            }
                        }
                        // The comma search runs over the whole reply, and the prefix itself holds
                        // no comma. So 100 goes to the first limit box, and the text up to the
                        // line break, 200, goes to the second. A reply missing either comma or the
                        // CRLF makes Substring throw.
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen1Uart1, res.Substring(0, res.IndexOf(",")));
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen2Uart1, res.Substring(0, res.IndexOf("\r\n")));
                    }
                    else
                    {
                        messagebox_show($"UART1 触发选项及数据长度限制获取失败（数据错误）！");
                    }
                }


                //查询数据输出选项
                uartTxString("AT+UART1FMTLORAEN?\r\n");
                // Output-flag replies are read by keyword. Text after the prefix that starts with
                // ENABLE ticks the box, and anything else clears it, although the set handler
                // sends 1 or 0.
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART1 LORA输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+UART1FMTLORAEN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+UART1FMTLORAEN:") + "+UART1FMTLORAEN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutLoraUart1);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutLoraUart1);
                        }
                    }
                    else
                    {
                        messagebox_show($"UART1 LORA输出使能获取失败（数据错误）！");
                    }
                }

                // The network output flag is handled in the same way.
                uartTxString("AT+UART1FMTNETEN?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART1 NET输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+UART1FMTNETEN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+UART1FMTNETEN:") + "+UART1FMTNETEN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutNetUart1);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutNetUart1);
                        }
                    }
                    else
                    {
                        messagebox_show($"UART1 NET输出使能获取失败（数据错误）！");
                    }
                }
                // Shown once every step has run, whether or not individual steps failed; each
                // failure has already been reported separately.
                messagebox_show("查询完毕！");
            });
            // The thread is started and not joined, so the click handler returns immediately while
            // the queries continue.
            th.Start();
        }

        /// <summary>
        /// Pushes UART1's form values to the module on a worker thread. DtJsonFmtSet handles the
        /// template, formulas and trigger, this handler then sends the two output flags, and one
        /// message summarises the whole run.
        /// </summary>
        private void btUart1DtJsonFmtSet_Click(object sender, EventArgs e)
        {
            //设置
            TextBox[] formula = new TextBox[]
            { txtUart1Formula1,
                txtUart1Formula2,
                txtUart1Formula3,
                txtUart1Formula4,
                txtUart1Formula5,
                txtUart1Formula6,
                txtUart1Formula7,
                txtUart1Formula8,
                txtUart1Formula9,
                txtUart1Formula10 };
            Thread th = new Thread(() =>
            {
                string res;
                // DtJsonFmtSet is shared with the UART2 and LORA handlers; only the channel prefix
                // and the control set differ. Its failures are added to errfmt before the flag
                // steps below add theirs.
                DtJsonFmtSet("UART1",txtUart1DtJsonFmt,formula, cbtrigger1,new TextBox[] { txtLen1Uart1,txtLen2Uart1 });
                //数据输出设置
                int lorafmten = 0, netfmten = 0;
                // Both checkbox states are read together on the UI thread before any flag command
                // is sent.
                ckFmtOutLoraUart1.Invoke(new MethodInvoker(() =>
                {
                    lorafmten = ckFmtOutLoraUart1.Checked ? 1 : 0;
                    netfmten = ckFmtOutNetUart1.Checked ? 1 : 0;
                }));
                // Flags are sent as 1 or 0; a ticked LORA box gives AT+UART1FMTLORAEN=1.
                uartTxString($"AT+UART1FMTLORAEN={lorafmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"UART1 LORA输出使能设置失败！\r\n";
                }

                uartTxString($"AT+UART1FMTNETEN={netfmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"UART1 NET输出使能设置失败！\r\n";
                }

                // Interlocked.Exchange returns errfmt and stores null in one step, so the next set
                // run starts with an empty list. A null result means nothing failed and selects
                // the success text.
                messagebox_show(Interlocked.Exchange(ref errfmt, null) ?? "设置完毕！");   //有设置失败时报告失败项
            });
            th.Start();
        }

        /// <summary>
        /// Runs the same query sequence as the UART1 handler, using UART2 commands and UART2
        /// controls. The one difference is that a failed formula slot is reported and the loop
        /// continues with the next slot.
        /// </summary>
        private void btUart2DtJsonFmtInq_Click(object sender, EventArgs e)
        {
            TextBox[] formula = new TextBox[]
            {txtUart2Formula1,
                           txtUart2Formula2,
                           txtUart2Formula3,
                           txtUart2Formula4,
                           txtUart2Formula5,
                           txtUart2Formula6,
                           txtUart2Formula7,
                           txtUart2Formula8,
                           txtUart2Formula9,
                           txtUart2Formula10 };
            Thread th = new Thread(() =>
            {
                string fmla, res;
                //查询模板
                uartTxString("AT+UART2DJSONFMT?\r\n");
                // A reply without OK leaves the UART2 template box untouched.
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART2 JSON模板获取失败！");
                }
                else
                {
                    if (res.IndexOf("+UART2DJSONFMT:") == 0)
                    {
                        // Skips the prefix together with the opening quote, keeps everything up to
                        // the last quote, and then restores % from value=%.
                        string jfmt = res.Substring(res.IndexOf("+UART2DJSONFMT:") + "+UART2DJSONFMT:\"".Length);
                        jfmt = jfmt.Substring(0, jfmt.LastIndexOf("\"")).Replace("value=%", "%");   //模板内可含引号；设置时 % 发为 value=%，这里还原
                        ShowTextBoxTxt(txtUart2DtJsonFmt, jfmt);
                    }
                    else
                    {
                        messagebox_show($"UART2 JSON模板获取失败（数据错误）！");
                    }
                }
                //查询公式
                for (int i = 0; i < 10; i++)
                {
                    uartTxString($"AT+UART2FORMULA={i}?\r\n");
                    res = uartRxLine(new string[] { "OK" }, 1000);
                    // There is no break here, so all ten slots are tried even after a failure.
                    if (res.IndexOf("OK") < 0)
                    {
                        messagebox_show($"UART2 第{i + 1}个公式获取失败！");
                    }
                    else
                    {
                        int idx1 = res.IndexOf("+UART2FORMULA:");
                        if (idx1 == 0)
                        {
                            // The prefix length includes the slot number, so the cut works the
                            // same way for slots 0 to 9.
                            fmla = res.Substring(idx1 + $"+UART2FORMULA:{i}".Length);
                            fmla = fmla.Substring(fmla.IndexOf("\"") + 1);
                            fmla = fmla.Substring(0, fmla.IndexOf("\""));
                            ShowTextBoxTxt(formula[i], fmla);
                        }
                        else
                        {
                            messagebox_show($"UART2 第{i + 1}个公式获取失败（数据错误）！");
                        }
                    }
                }
                //查询触发选项
                string[] cbtrigger = new string[]
                { "TRIG_DISABLE",
                                      "TRIG_LEN",
                                      "TRIG_MB03" };
                string trgr;
                uartTxString("AT+UART2DTJSONOPT?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART2 触发选项及数据长度限制获取失败！");
                }
                else
                {
                    // Same reply layout as UART1: trigger name, first limit and second limit,
                    // separated by commas and followed by CRLF.
                    if (res.IndexOf("+UART2DTJSONOPT:") >= 0)
                    {
                        trgr = res.Substring(res.IndexOf("+UART2DTJSONOPT:") + "+UART2DTJSONOPT:".Length);
                        trgr = trgr.Substring(0, trgr.IndexOf(","));
                        for (int i = 0; i < 3; i++)
                        {
                            if (cbtrigger[i] == trgr)
                            {
                                ShowComboSelIdx(cbtrigger2, i);
                            }
                        }
                        // Limit values are written to the boxes as text without conversion.
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen1Uart2, res.Substring(0, res.IndexOf(",")));
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen2Uart2, res.Substring(0, res.IndexOf("\r\n")));
                    }
                    else
                    {
                        messagebox_show($"UART2 触发选项及数据长度限制获取失败（数据错误）！");
                    }
                }

                //查询数据输出选项
                uartTxString("AT+UART2FMTLORAEN?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART2 LORA输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+UART2FMTLORAEN:") >= 0)
                    {
                        // Reading ENABLE ticks the UART2 LORA-output box; any other value clears
                        // it.
                        fmla = res.Substring(res.IndexOf("+UART2FMTLORAEN:") + "+UART2FMTLORAEN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutLoraUart2);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutLoraUart2);
                        }
                    }
                    else
                    {
                        messagebox_show($"UART2 LORA输出使能获取失败（数据错误）！");
                    }
                }

                uartTxString("AT+UART2FMTNETEN?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"UART2 NET输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+UART2FMTNETEN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+UART2FMTNETEN:") + "+UART2FMTNETEN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutNetUart2);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutNetUart2);
                        }
                    }
                    else
                    {
                        messagebox_show($"UART2 NET输出使能获取失败（数据错误）！");
                    }
                }
                // Reported after all UART2 queries, including ones that failed.
                messagebox_show("查询完毕！");
            });
            th.Start();
        }

        /// <summary>
        /// Writes UART2's form values to the module with the same steps as the UART1 set handler,
        /// and reports the collected failures once at the end.
        /// </summary>
        private void btUart2DtJsonFmtSet_Click(object sender, EventArgs e)
        {
            //设置
            TextBox[] formula = new TextBox[]
            { txtUart2Formula1,
                               txtUart2Formula2,
                               txtUart2Formula3,
                               txtUart2Formula4,
                               txtUart2Formula5,
                               txtUart2Formula6,
                               txtUart2Formula7,
                               txtUart2Formula8,
                               txtUart2Formula9,
                               txtUart2Formula10 };
            Thread th = new Thread(() =>
            {
                string res;
                // Template, formulas and trigger settings for the UART2 prefix, with failures
                // collected in errfmt.
                DtJsonFmtSet("UART2",txtUart2DtJsonFmt, formula, cbtrigger2,new TextBox[] { txtLen1Uart2, txtLen2Uart2 });
                //数据输出设置
                int lorafmten = 0, netfmten = 0;
                // Copies both UART2 flag boxes on the UI thread before sending.
                ckFmtOutLoraUart2.Invoke(new MethodInvoker(() =>
                {
                    lorafmten = ckFmtOutLoraUart2.Checked ? 1 : 0;
                    netfmten = ckFmtOutNetUart2.Checked ? 1 : 0;
                }));
                // Sends 1 or 0 for the LORA output of UART2.
                uartTxString($"AT+UART2FMTLORAEN={lorafmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"UART2 LORA输出使能设置失败！\r\n";
                }

                uartTxString($"AT+UART2FMTNETEN={netfmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"UART2 NET输出使能设置失败！\r\n";
                }

                // Takes and clears the collected failures; with none, the success text is shown.
                messagebox_show(Interlocked.Exchange(ref errfmt, null) ?? "设置完毕！");   //有设置失败时报告失败项
            });
            th.Start();
        }

        /// <summary>
        /// Queries the LORA channel the same way as the UART handlers. This channel has three
        /// output flags (UART1, UART2 and network) instead of two, and a failed formula slot does
        /// not stop the loop.
        /// </summary>
        private void btLoraDtJsonFmtInq_Click(object sender, EventArgs e)
        {
            TextBox[] formula = new TextBox[]
            {txtLoraFormula1,
                           txtLoraFormula2,
                           txtLoraFormula3,
                           txtLoraFormula4,
                           txtLoraFormula5,
                           txtLoraFormula6,
                           txtLoraFormula7,
                           txtLoraFormula8,
                           txtLoraFormula9,
                           txtLoraFormula10 };
            Thread th = new Thread(() =>
            {
                string fmla, res;
                //查询模板
                uartTxString("AT+LORADJSONFMT?\r\n");
                // Waits up to 1000 ms for the template reply.
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"LORA JSON模板获取失败！");
                }
                else
                {
                    if (res.IndexOf("+LORADJSONFMT:") == 0)
                    {
                        // Cuts the text between the opening quote and the last quote, then turns
                        // value=% back into %.
                        string jfmt = res.Substring(res.IndexOf("+LORADJSONFMT:") + "+LORADJSONFMT:\"".Length);
                        jfmt = jfmt.Substring(0, jfmt.LastIndexOf("\"")).Replace("value=%", "%");   //模板内可含引号；设置时 % 发为 value=%，这里还原
                        ShowTextBoxTxt(txtLoraDtJsonFmt, jfmt);
                    }
                    else
                    {
                        messagebox_show($"LORA JSON模板获取失败（数据错误）！");
                    }
                }
                //查询公式
                for (int i = 0; i < 10; i++)
                {
                    uartTxString($"AT+LORAFORMULA={i}?\r\n");
                    res = uartRxLine(new string[] { "OK" }, 1000);
                    // Each failed slot is reported on its own, and the loop continues.
                    if (res.IndexOf("OK") < 0)
                    {
                        messagebox_show($"LORA 第{i + 1}个公式获取失败！");
                    }
                    else
                    {
                        int idx1 = res.IndexOf("+LORAFORMULA:");
                        if (idx1 == 0)
                        {
                            // Same three cuts as in the UART handlers: drop the prefix and slot
                            // number, drop everything through the opening quote, then cut at the
                            // closing quote.
                            fmla = res.Substring(idx1 + $"+LORAFORMULA:{i}".Length);
                            fmla = fmla.Substring(fmla.IndexOf("\"") + 1);
                            fmla = fmla.Substring(0, fmla.IndexOf("\""));
                            ShowTextBoxTxt(formula[i], fmla);
                        }
                        else
                        {
                            messagebox_show($"LORA 第{i + 1}个公式获取失败（数据错误）！");
                        }
                    }
                }
                //查询触发选项
                string[] cbtrigger = new string[]
                { "TRIG_DISABLE",
                                      "TRIG_LEN",
                                      "TRIG_MB03" };
                string trgr;
                uartTxString("AT+LORADTJSONOPT?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"LORA 触发选项及数据长度限制获取失败！");
                }
                else
                {
                    // The prefix may appear anywhere in the reply; the fields after it are the
                    // trigger name and two limits.
                    if (res.IndexOf("+LORADTJSONOPT:") >= 0)
                    {
                        trgr = res.Substring(res.IndexOf("+LORADTJSONOPT:") + "+LORADTJSONOPT:".Length);
                        trgr = trgr.Substring(0, trgr.IndexOf(","));
                        for (int i = 0; i < 3; i++)
                        {
                            if (cbtrigger[i] == trgr)
                            {
                                ShowComboSelIdx(cbtriggerlora, i);
                            }
                        }
                        // Fills the two LORA limit boxes from the second and third comma-separated
                        // fields.
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen1Lora, res.Substring(0, res.IndexOf(",")));
                        res = res.Substring(res.IndexOf(",") + 1);
                        ShowTextBoxTxt(txtLen2Lora, res.Substring(0, res.IndexOf("\r\n")));
                    }
                    else
                    {
                        messagebox_show($"LORA 触发选项及数据长度限制获取失败（数据错误）！");
                    }
                }

                //查询数据输出选项
                uartTxString("AT+LORAFMTUART1EN?\r\n");
                // The LORA-to-UART1 output flag counts as enabled only when the text after the
                // prefix starts with ENABLE.
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"LORA UART1输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+LORAFMTUART1EN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+LORAFMTUART1EN:") + "+LORAFMTUART1EN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutUart1Lora);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutUart1Lora);
                        }
                    }
                    else
                    {
                        messagebox_show($"LORA UART1输出使能获取失败（数据错误）！");
                    }
                }

                // Same check for the LORA-to-UART2 flag.
                uartTxString("AT+LORAFMTUART2EN?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"LORA UART2输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+LORAFMTUART2EN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+LORAFMTUART2EN:") + "+LORAFMTUART2EN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutUart2Lora);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutUart2Lora);
                        }
                    }
                    else
                    {
                        messagebox_show($"LORA UART2输出使能获取失败（数据错误）！");
                    }
                }

                // Same check for the LORA-to-network flag.
                uartTxString("AT+LORAFMTNETEN?\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    messagebox_show($"LORA NET输出使能获取失败！");
                }
                else
                {
                    if (res.IndexOf("+LORAFMTNETEN:") >= 0)
                    {
                        fmla = res.Substring(res.IndexOf("+LORAFMTNETEN:") + "+LORAFMTNETEN:".Length);
                        if (fmla.StartsWith("ENABLE"))
                        {
                            SetCheckTrue(ckFmtOutNetLora);
                        }
                        else
                        {
                            SetCheckFalse(ckFmtOutNetLora);
                        }
                    }
                    else
                    {
                        messagebox_show($"LORA NET输出使能获取失败（数据错误）！");
                    }
                }
                // Completion message after all LORA queries.
                messagebox_show("查询完毕！");
            });
            th.Start();
        }

        /// <summary>
        /// Writes the LORA channel's settings and its three output flags, then shows the collected
        /// failures or the success text.
        /// </summary>
        private void btLoraDtJsonFmtSet_Click(object sender, EventArgs e)
        {
            TextBox[] formula = new TextBox[]
            { txtLoraFormula1,
                               txtLoraFormula2,
                               txtLoraFormula3,
                               txtLoraFormula4,
                               txtLoraFormula5,
                               txtLoraFormula6,
                               txtLoraFormula7,
                               txtLoraFormula8,
                               txtLoraFormula9,
                               txtLoraFormula10 };
            Thread th = new Thread(() =>
            {
                string res;
                // Sends the shared template, formula and trigger steps under the LORA prefix.
                DtJsonFmtSet("LORA",txtLoraDtJsonFmt, formula, cbtriggerlora,new TextBox[] { txtLen1Lora, txtLen2Lora });
                //数据输出设置
                int uart1fmten = 0, uart2fmten = 0, netfmten = 0;
                // The Invoke is routed through a UART1-tab checkbox, but the values read are the
                // three LORA-tab boxes. Any control created on the form's thread can marshal the
                // call.
                ckFmtOutLoraUart1.Invoke(new MethodInvoker(() =>
                {
                    uart1fmten = ckFmtOutUart1Lora.Checked ? 1 : 0;
                    uart2fmten = ckFmtOutUart2Lora.Checked ? 1 : 0;
                    netfmten = ckFmtOutNetLora.Checked ? 1 : 0;
                }));
                // Each flag becomes 1 or 0, e.g. AT+LORAFMTUART1EN=1 when that box is ticked.
                uartTxString($"AT+LORAFMTUART1EN={uart1fmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"LORA UART1输出使能设置失败！\r\n";
                }

                uartTxString($"AT+LORAFMTUART2EN={uart2fmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"LORA UART2输出使能设置失败！\r\n";
                }
                uartTxString($"AT+LORAFMTNETEN={netfmten}\r\n");
                res = uartRxLine(new string[] { "OK" }, 1000);
                if (res.IndexOf("OK") < 0)
                {
                    errfmt += $"LORA NET输出使能设置失败！\r\n";
                }

                // Takes and clears errfmt in one step; when nothing failed, the success text is
                // shown.
                messagebox_show(Interlocked.Exchange(ref errfmt, null) ?? "设置完毕！");   //有设置失败时报告失败项
            });
            th.Start();
        }
        /// <summary>
        /// Loads a saved parameter file through loadParaFromFile and returns only the lines that
        /// belong to this tab's command families, joined with CRLF; all other lines are dropped.
        /// The body runs on the UI thread through Invoke while the calling thread polls finished.
        /// If the file cannot be read, a message is shown and an empty string is returned.
        /// </summary>
        private string loadFormulaParaAsAt()
        {
            // Starts empty, so a file without matching lines gives an empty result.
            string atcmd = "";
            bool finished = false;
            // The file loader and the control table both run on the UI thread, inside this single
            // Invoke.
            this.Invoke(new MethodInvoker(() =>
            {
                bool sta;
                string[] cmdlst;
                finished = false;
                // The success flag decides whether cmdlst is used at all.
                sta = loadParaFromFile(null, out cmdlst, null);
                if (sta == true)
                {
                    int i;
                    // The table has one entry per command family for UART1, UART2 and LORA, and
                    // cmdmatch on each entry decides whether a file line belongs to this tab. Each
                    // DTJSONOPT prefix appears in two entries: one for the trigger combo and one
                    // for the two limit boxes.
                    Object_dat[] objdt = new Object_dat[]
                    {
                    new Object_dat(ckFmtOutLoraUart1,"AT+UART1FMTLORAEN="),
                    new Object_dat(ckFmtOutNetUart1,"AT+UART1FMTNETEN="),
                    new Object_dat(txtUart1DtJsonFmt, "AT+UART1DJSONFMT=\""),
                    new Object_dat(cbtrigger1, "AT+UART1DTJSONOPT=",true),
                    new Object_dat(new ContObjectTag[]{new ContObjectTag(txtLen1Uart1,""), new ContObjectTag(txtLen2Uart1,","),}, "AT+UART1DTJSONOPT=%,",true),
                    new Object_dat(new ContObjectTag[]{   new ContObjectTag
                            (new TextBox[]{
                                                txtUart1Formula1,
                                                txtUart1Formula2,
                                                txtUart1Formula3,
                                                txtUart1Formula4,
                                                txtUart1Formula5,
                                                txtUart1Formula6,
                                                txtUart1Formula7,
                                                txtUart1Formula8,
                                                txtUart1Formula9,
                                                txtUart1Formula10,
                                    },"")
                    },"AT+UART1FORMULA=%,\""),




                    new Object_dat(ckFmtOutLoraUart2,"AT+UART2FMTLORAEN="),
                    new Object_dat(ckFmtOutNetUart2,"AT+UART2FMTNETEN="),
                    new Object_dat(txtUart2DtJsonFmt, "AT+UART2DJSONFMT=\""),
                    new Object_dat(cbtrigger2, "AT+UART2DTJSONOPT=",true),
                    new Object_dat(new ContObjectTag[]{new ContObjectTag(txtLen1Uart2,""), new ContObjectTag(txtLen2Uart2,","),}, "AT+UART2DTJSONOPT=%,",true),
                    new Object_dat(new ContObjectTag[]{new ContObjectTag
                            (new TextBox[]{
                                                txtUart2Formula1,
                                                txtUart2Formula2,
                                                txtUart2Formula3,
                                                txtUart2Formula4,
                                                txtUart2Formula5,
                                                txtUart2Formula6,
                                                txtUart2Formula7,
                                                txtUart2Formula8,
                                                txtUart2Formula9,
                                                txtUart2Formula10,
                                    },"")
                    },"AT+UART2FORMULA=%,\""),



                    new Object_dat(ckFmtOutUart1Lora,"AT+LORAFMTUART1EN="),
                    new Object_dat(ckFmtOutUart2Lora,"AT+LORAFMTUART2EN="),
                    new Object_dat(ckFmtOutNetLora,"AT+LORAFMTNETEN="),
                    new Object_dat(txtLoraDtJsonFmt, "AT+LORADJSONFMT=\""),
                    new Object_dat(cbtriggerlora, "AT+LORADTJSONOPT=",true),
                    new Object_dat(new ContObjectTag[]{new ContObjectTag(txtLen1Lora,""), new ContObjectTag(txtLen2Lora,","),}, "AT+LORADTJSONOPT=%,",true),
                    new Object_dat(new ContObjectTag[]{new ContObjectTag
                            (new TextBox[]{
                                                txtLoraFormula1,
                                                txtLoraFormula2,
                                                txtLoraFormula3,
                                                txtLoraFormula4,
                                                txtLoraFormula5,
                                                txtLoraFormula6,
                                                txtLoraFormula7,
                                                txtLoraFormula8,
                                                txtLoraFormula9,
                                                txtLoraFormula10,
                                    },"")
                    },"AT+LORAFORMULA=%,\""),
                    };
                    // Lines keep their order from the file, and a line is appended only if an
                    // entry accepts it.
                    foreach (string cmd in cmdlst)
                    {
                        bool cmdmatch = false;
                        for (i = 0; i < objdt.Length; i++)
                        {
                            if (true == objdt[i].cmdmatch(cmd))
                            {
                                cmdmatch = true;
                                // Each kept line is closed with CRLF. loadAtToformulaBox depends
                                // on this terminator when it cuts out values.
                                atcmd += cmd + "\r\n";
                            }


                            // Stops at the first accepting entry. A DTJSONOPT line that both of
                            // its entries accept is therefore appended only once.
                            if (true == cmdmatch) break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("配置文件读取失败！");
                }
                // Marks completion for the waiting loop below, on both the success path and the
                // error path.
                this.Invoke(new MethodInvoker(() => { finished = true; }));
            }));
            while (!finished) Thread.Sleep(1);
            // Empty when the file could not be read or held no matching lines.
            return atcmd;
        }
        /// <summary>
        /// Fills this tab's controls from a CRLF-separated command string such as the one
        /// loadFormulaParaAsAt returns. Each setting is applied only when its command prefix
        /// occurs, and only the first occurrence counts. The method writes control properties
        /// directly, so it belongs on the UI thread. Every value must end with the terminator its
        /// parser looks for (a quote then CRLF, or a bare CRLF), or Substring throws.
        /// </summary>
        private void loadAtToformulaBox(string atcmd)
        {
            int i;
            // The order must match the trigger combo items, so a name's index in this array
            // becomes the combo's SelectedIndex.
            string[] cbtrigger = new string[]
            { "TRIG_DISABLE",
              "TRIG_LEN",
              "TRIG_MB03" };
            if (atcmd.IndexOf("AT+UART1DJSONFMT=\"") >= 0)
            {
                // AT+UART1DJSONFMT="{"t":%}" followed by CRLF gives {"t":%}. The value ends at the
                // first quote that is directly followed by CRLF, so quotes inside the template are
                // kept.
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART1DJSONFMT=\"") + "AT+UART1DJSONFMT=\"".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf("\"\r\n"));
                // The text is placed exactly as it was stored; no value=% replacement happens
                // here.
                txtUart1DtJsonFmt.Text = tmpb;
            }

            // Slots 0 to 9 map to the boxes txtUart1Formula1 to txtUart1Formula10, looked up by
            // name among groupBox6's direct children. If no child has that name, the value is
            // skipped.
            for (i = 0; i < 10; i++)
            {
                string tmpa = $"AT+UART1FORMULA={i},\"";
                if (atcmd.IndexOf(tmpa) >= 0)
                {
                    string tmpb = atcmd.Substring(atcmd.IndexOf(tmpa) + tmpa.Length);
                    // The formula ends at the quote before CRLF; for AT+UART1FORMULA=0,"a+1" it is
                    // a+1.
                    string tmpc = tmpb.Substring(0, tmpb.IndexOf("\"\r\n"));
                    string tmpd = $"txtUart1Formula{i + 1}";
                    foreach (Control ctl in groupBox6.Controls)
                    {
                        if (ctl.Name == tmpd)
                        {
                            ctl.Text = tmpc;
                            break;
                        }
                    }
                }
            }

            // Trace for AT+UART1DTJSONOPT=TRIG_MB03,64,500 followed by CRLF: the combo selects
            // index 2, and the limit boxes get 64 and 500. Here the commas are searched only after
            // the prefix.
            if (atcmd.IndexOf("AT+UART1DTJSONOPT=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART1DTJSONOPT=") + "AT+UART1DTJSONOPT=".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf(","));
                for (i = 0; i < 3; i++)
                {
                    if (cbtrigger[i] == tmpb)
                    {
                        cbtrigger1.SelectedIndex = i;
                    }
                }
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen1Uart1.Text = tmpa.Substring(0, tmpa.IndexOf(","));
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen2Uart1.Text = tmpa.Substring(0, tmpa.IndexOf("\r\n"));
            }

            // A value starting with ENABLE ticks the box. Any other value, such as 1 or 0, clears
            // it.
            if (atcmd.IndexOf("AT+UART1FMTLORAEN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART1FMTLORAEN=") + "AT+UART1FMTLORAEN=".Length);

                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutLoraUart1.Checked = true;
                }
                else
                {
                    ckFmtOutLoraUart1.Checked = false;
                }
            }
            // Same rule for UART1's network output flag.
            if (atcmd.IndexOf("AT+UART1FMTNETEN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART1FMTNETEN=") + "AT+UART1FMTNETEN=".Length);
                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutNetUart1.Checked = true;
                }
                else
                {
                    ckFmtOutNetUart1.Checked = false;
                }
            }


            // UART2 template: the text between the opening quote and the quote before CRLF.
            if (atcmd.IndexOf("AT+UART2DJSONFMT=\"") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART2DJSONFMT=\"") + "AT+UART2DJSONFMT=\"".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf("\"\r\n"));
                txtUart2DtJsonFmt.Text = tmpb;
            }

            // UART2 formula boxes are looked up among groupBox5's children.
            for (i = 0; i < 10; i++)
            {
                string tmpa = $"AT+UART2FORMULA={i},\"";
                if (atcmd.IndexOf(tmpa) >= 0)
                {
                    string tmpb = atcmd.Substring(atcmd.IndexOf(tmpa) + tmpa.Length);
                    string tmpc = tmpb.Substring(0, tmpb.IndexOf("\"\r\n"));
                    string tmpd = $"txtUart2Formula{i + 1}";
                    foreach (Control ctl in groupBox5.Controls)
                    {
                        if (ctl.Name == tmpd)
                        {
                            ctl.Text = tmpc;
                            break;
                        }
                    }
                }
            }

            // UART2 trigger name and limits, parsed in the same way as UART1's.
            if (atcmd.IndexOf("AT+UART2DTJSONOPT=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART2DTJSONOPT=") + "AT+UART2DTJSONOPT=".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf(","));
                for (i = 0; i < 3; i++)
                {
                    if (cbtrigger[i] == tmpb)
                    {
                        cbtrigger2.SelectedIndex = i;
                    }
                }
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen1Uart2.Text = tmpa.Substring(0, tmpa.IndexOf(","));
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen2Uart2.Text = tmpa.Substring(0, tmpa.IndexOf("\r\n"));
            }

            // The UART2 LORA-output box is ticked only for a value starting with ENABLE.
            if (atcmd.IndexOf("AT+UART2FMTLORAEN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART2FMTLORAEN=") + "AT+UART2FMTLORAEN=".Length);

                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutLoraUart2.Checked = true;
                }
                else
                {
                    ckFmtOutLoraUart2.Checked = false;
                }
            }
            // The UART2 network-output box follows the same rule.
            if (atcmd.IndexOf("AT+UART2FMTNETEN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+UART2FMTNETEN=") + "AT+UART2FMTNETEN=".Length);
                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutNetUart2.Checked = true;
                }
                else
                {
                    ckFmtOutNetUart2.Checked = false;
                }
            }

            // LORA template, cut at the quote followed by CRLF.
            if (atcmd.IndexOf("AT+LORADJSONFMT=\"") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+LORADJSONFMT=\"") + "AT+LORADJSONFMT=\"".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf("\"\r\n"));
                txtLoraDtJsonFmt.Text = tmpb;
            }

            // LORA formula boxes are looked up among groupBox4's children.
            for (i = 0; i < 10; i++)
            {
                string tmpa = $"AT+LORAFORMULA={i},\"";
                if (atcmd.IndexOf(tmpa) >= 0)
                {
                    string tmpb = atcmd.Substring(atcmd.IndexOf(tmpa) + tmpa.Length);
                    string tmpc = tmpb.Substring(0, tmpb.IndexOf("\"\r\n"));
                    string tmpd = $"txtLoraFormula{i + 1}";
                    foreach (Control ctl in groupBox4.Controls)
                    {
                        if (ctl.Name == tmpd)
                        {
                            ctl.Text = tmpc;
                            break;
                        }
                    }
                }
            }

            // LORA trigger and limits; a trigger name that is not among the three leaves the combo
            // unchanged.
            if (atcmd.IndexOf("AT+LORADTJSONOPT=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+LORADTJSONOPT=") + "AT+LORADTJSONOPT=".Length);
                string tmpb = tmpa.Substring(0, tmpa.IndexOf(","));
                for (i = 0; i < 3; i++)
                {
                    if (cbtrigger[i] == tmpb)
                    {
                        cbtriggerlora.SelectedIndex = i;
                    }
                }
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen1Lora.Text = tmpa.Substring(0, tmpa.IndexOf(","));
                tmpa = tmpa.Substring(tmpa.IndexOf(",") + 1);
                txtLen2Lora.Text = tmpa.Substring(0, tmpa.IndexOf("\r\n"));
            }

            // The LORA-to-UART1 flag is ticked only for a value starting with ENABLE.
            if (atcmd.IndexOf("AT+LORAFMTUART1EN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+LORAFMTUART1EN=") + "AT+LORAFMTUART1EN=".Length);

                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutUart1Lora.Checked = true;
                }
                else
                {
                    ckFmtOutUart1Lora.Checked = false;
                }
            }

            // Same rule for LORA-to-UART2.
            if (atcmd.IndexOf("AT+LORAFMTUART2EN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+LORAFMTUART2EN=") + "AT+LORAFMTUART2EN=".Length);

                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutUart2Lora.Checked = true;
                }
                else
                {
                    ckFmtOutUart2Lora.Checked = false;
                }
            }

            // Same rule for LORA-to-network.
            if (atcmd.IndexOf("AT+LORAFMTNETEN=") >= 0)
            {
                string tmpa = atcmd.Substring(atcmd.IndexOf("AT+LORAFMTNETEN=") + "AT+LORAFMTNETEN=".Length);
                if (tmpa.StartsWith("ENABLE"))
                {
                    ckFmtOutNetLora.Checked = true;
                }
                else
                {
                    ckFmtOutNetLora.Checked = false;
                }
            }
        }

        /// <summary>
        /// Copies the master box's state to the three channel boxes. Setting Checked raises each
        /// box's CheckedChanged event only when its value actually changes.
        /// </summary>
        private void checkFormulaSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            checkUart1Formula.Checked = checkFormulaSelectAll.Checked;
            checkUart2Formula.Checked = checkFormulaSelectAll.Checked;
            checkLoraFormula.Checked = checkFormulaSelectAll.Checked;
        }
        /// <summary>
        /// Brings the module into AT command mode on a worker thread while a modal progress dialog
        /// blocks the UI, then reports the outcome and returns a code. The worker sets the relay
        /// pin, waits, sets up the link, resets the module, waits for the link state, and then
        /// sends QUITTRANS. Callers treat 0 as success and any other value as failure.
        /// </summary>
        private int intoCmdModeCheck()
        {
            // Meaning of the codes: 0 is success, 2 means the reset was never answered, 3 means
            // QUITTRANS was never answered. The value stays 255 if the worker ends before storing
            // an outcome, for example when it is killed through the dialog callback.
            int finish_f = 255;
            var stateform = new DialogForm("进入配置模式", $"正在尝试进入配置模式（AT指令模式）...", 10000);
            var th = new Thread(new ThreadStart(() =>
            {

                int retrycnt;
                string res;
                //硬件上电
                SetRelPIN(0);
                Thread.Sleep(5000);
                //延时等模块上电后
                comm_wire_set();

                // The do-while allows up to 5 attempts. A reply on the first attempt leaves
                // retrycnt at 5. If all five get no reply, the fifth pre-decrement brings it to 0.
                retrycnt = 5;
                //用户可能对模块进行了休眠问题以及其他未知问题，这里启动前先复位
                do
                {
                    //发送复位命令
                    uartTxString("AT+RSTSYS\r\n");
                    // The reset reply may take up to 10 s.
                    res = uartRxLine(new string[] { "OK" }, 10000);
                    // Any non-empty reply ends the retries, whether or not it contains OK.
                    if (res != "") break;
                }
                while (--retrycnt > 0);

                // retrycnt is positive only if some attempt got a reply before the counter ran
                // out.
                if (retrycnt > 0)
                {
                    // Starting at 8 with a pre-decrement gives at most 7 state queries of up to 2
                    // s each. The code moves on to QUITTRANS whether or not the all-ones state was
                    // seen.
                    retrycnt = 8;
                    //等待模块完全复位以及与平台连接
                    while (--retrycnt > 0)
                    {
                        //发送链路查询指令
                        uartTxString("AT+LORANETSTATE?\r\n");
                        res = uartRxLine(new string[] { "OK" }, 2000);//等待接收响应
                        // Only the full 1,1,1,1 state ends the wait early.
                        if (res.IndexOf("+LORANETSTATE:1,1,1,1") >= 0)
                        {
                            break;
                        }
                    }

                    // Again up to 5 attempts, each waiting up to 10 s.
                    retrycnt = 5;
                    //确保模块提前设置了超时关闭透传模式
                    do
                    {
                        uartTxString("AT+QUITTRANS\r\n");
                        res = uartRxLine(new string[] { "OK" }, 10000);
                        if (res != "") break;
                    }
                    while (--retrycnt > 0);

                    // 0 when some QUITTRANS attempt got a reply, 3 when none did.
                    finish_f = retrycnt > 0 ? 0 : 3;
                    // bfclose is set after finish_f on both outcome paths, so the dialog is
                    // flagged only once the final code is stored.
                    stateform.bfclose = true;
                }
                else
                {
                    finish_f = 2;
                    stateform.bfclose = true;
                }
            }));
            // Gives the dialog a way to stop the worker. th is passed by ref so AppThreadKill acts
            // on the variable itself.
            stateform.bfclose_cb = () => App.AppThreadKill(ref th);
            th.Start();
            // ShowDialog blocks here until the dialog closes, so finish_f is read only after that.
            stateform.ShowDialog();
            messagebox_show(finish_f == 0 ? "已成功进入配置模式" : "尝试进入配置模式失败");
            return finish_f;
        }
        /// <summary>
        /// Runs a guided network setup as a chain of modal pages: DHCP, data flows, port choice,
        /// serial parameters, device information and heartbeat. Pages are linked with goto labels
        /// so Back and Next can jump in either direction. Each confirmed choice is stored in
        /// zyguidetcp_paras and pre-fills the page on the next visit. Closing a dialog or pressing
        /// Cancel abandons the wizard before anything is sent; finishing the last page hands the
        /// whole set to zyguid_SetTcpParas on a worker thread.
        /// </summary>
        private void btzyguidetcp_Click(object sender, EventArgs e)
        {
            int ret = intoCmdModeCheck();
            if (ret != 0) return; // 串口失败、阻塞超时、ESC都会跳过


            // Holds the button text from the pages that have buttons only.
            string nexbtn = "";
            // Set to 1 when the flow page jumped past the port page, so Back on the serial page
            // returns to the flow page instead.
            int portPageSkipped = 0;
            {
            // All page labels sit in this one block, which lets gotos from inside the nested page
            // blocks reach any page, forward or back.
            dhcpPage:
                {
                    string title = "DHCP选项";
                    string window_string = "    用户可选择本地IP地址获取方式。\r\n    如果选择\"ENABLE\"，系统会通过局域网内的网关或DHCP服务器获取IP地址，网关或DHCP服务器通常是路由器。\r\n   如果选择\"DISABLE\"，系统将使用设定的固定IP地址。";
                    string[] buttons = new string[]
                    {
                                         "取消",
                                         "下一步"
                    };
                    // form_switch takes a title, an explanation text and the button captions shown
                    // at the bottom of the page.
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);

                    // The first line of each entry is the field label, and any further lines list
                    // choices. Only the entry typed as a combo uses such choices.
                    string[] ctlstring = new string[]
                    {
                                            "DHCP开关\n"                                       //判别条件的长字符串每一行获取
                                            +"DISABLE\n"
                                            +"ENABLE\n"
                                            ,
                                            "静态IP地址\n"                                       //判别条件的长字符串每一行获取
                                            ,
                                            "静态网关地址\n"                                       //判别条件的长字符串每一行获取
                                            ,
                                            "静态子网掩码\n"                                       //判别条件的长字符串每一行获取
                                            ,
                                            "静态DNS地址\n"                                       //判别条件的长字符串每一行获取
                    };
                    // Only index 0, the DHCP switch, is set to a combo; the four address fields
                    // keep the enum's default value.
                    CtlType[] ctltyp = new CtlType[5];
                    ctltyp[0] = CtlType.ctltype_comb;
                    // retstr[0] is the pressed button's text, and retstr[1] onwards are the field
                    // values in ctlstring order, so retstr[2] is the static IP.
                    string[] retstr = winform.ShowDialog(ctlstring,
                                                ctltyp,
                                                new string[]    //初始化后的值
                                                {
                                                    zyguidetcp_paras.dhcp,
                                                    zyguidetcp_paras.staticip,
                                                    zyguidetcp_paras.staticgw,
                                                    zyguidetcp_paras.staticmsk,
                                                    zyguidetcp_paras.staticdns,

                                                }
                    );
                    // An empty button text, as well as Cancel, ends the wizard without any module
                    // commands.
                    if (retstr[0] == "")
                    {
                        return;
                    }
                    else if (retstr[0] == "取消")
                    {
                        return;
                    }
                    else
                    {
                        // Choosing ENABLE skips all address checks and keeps the stored static
                        // values for the next run.
                        if (retstr[1] == "DISABLE")
                        {
                            // The mode is stored before the addresses are checked, so it stays
                            // DISABLE even if a check below fails.
                            zyguidetcp_paras.dhcp = "DISABLE";
                            try
                            {
                                zyguidetcp_paras.staticip = System.Net.IPAddress.Parse(retstr[2]).ToString();
                            }
                            catch
                            {
                                messagebox_show("静态IP地址，格式错误");
                                // On a bad address the message is shown and the wizard moves on to
                                // the flow page. This field and the later address fields keep
                                // their previous values.
                                goto flowPage;
                            }
                            try
                            {
                                zyguidetcp_paras.staticgw = System.Net.IPAddress.Parse(retstr[3]).ToString();
                            }
                            catch
                            {
                                messagebox_show("静态网关地址，格式错误");
                                goto flowPage;
                            }
                            try
                            {
                                zyguidetcp_paras.staticmsk = System.Net.IPAddress.Parse(retstr[4]).ToString();
                            }
                            catch
                            {
                                messagebox_show("静态子网掩码，格式错误");
                                goto flowPage;
                            }

                            try
                            {
                                zyguidetcp_paras.staticdns = System.Net.IPAddress.Parse(retstr[5]).ToString();
                            }
                            catch
                            {
                                // A bad DNS address only shows its message; control then falls
                                // through to the flow page, as the other cases do by goto.
                                messagebox_show("静态DNS地址，格式错误");
                            }


                        }
                        else
                        {
                            zyguidetcp_paras.dhcp = "ENABLE";
                        }
                    }
                }
            flowPage:
                {
                    string title = "DHCP选项";
                    // These paragraphs are concatenated without line breaks, so the dialog
                    // receives them as one continuous text.
                    string window_string = "    用户根据自己使用的设备接口来选择对应的端口A到端口B的数据流开关,"
                                            + "例如用户想要使用外部LORA模块与RS485接口的PLC通讯，用户须选择“RS485与LORA数据流开关“ 为 ”ENABLE“。"
                                            + "如果用户想要使用RS232接口的传感器与云平台通讯，则用户须选择”RS232与网络数据流开关“ 为 ”ENABLE“。"
                                            + "对于不实用的数据流，用户须选择”DISABLE“。";
                    string[] buttons = new string[]
                    {
                        "上一步",
                        "下一步"
                    };
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);

                    string[] ctlstring = new string[]
                    {
                                                            "RS232与LORA数据流开关\n"+"DISABLE\n"+"ENABLE\n",  //判别条件的长字符串每一行获取
                                                            "RS485与LORA数据流开关\n"+"DISABLE\n"+"ENABLE\n",  //判别条件的长字符串每一行获取
                                                            "RS232与网络数据流开关\n"+"DISABLE\n"+"ENABLE\n",  //判别条件的长字符串每一行获取
                                                            "RS485与网络数据流开关\n"+"DISABLE\n"+"ENABLE\n",  //判别条件的长字符串每一行获取
                                                            "LORA与网络数据流开关\n"+"DISABLE\n"+"ENABLE\n",  //判别条件的长字符串每一行获取
                    };
                    CtlType[] ctltyp = new CtlType[]
                    {
                                            CtlType.ctltype_comb,
                                            CtlType.ctltype_comb,
                                            CtlType.ctltype_comb,
                                            CtlType.ctltype_comb,
                                            CtlType.ctltype_comb,
                    };
                    // The results line up with the five combos. retstr[1] and [3] are the RS232
                    // (uart1) flows to LORA and to the network, [2] and [4] are the RS485 (uart2)
                    // flows, and [5] is LORA to the network.
                    string[] retstr = winform.ShowDialog(ctlstring,
                                                ctltyp,
                                                new string[]    //初始化后的值
                                                {
                                                    zyguidetcp_paras.uart1_lora,
                                                    zyguidetcp_paras.uart2_lora,
                                                    zyguidetcp_paras.uart1_net,
                                                    zyguidetcp_paras.uart2_net,
                                                    zyguidetcp_paras.net_lora
                                                }
                                                );
                    // Only an empty button text ends the wizard here, because this page has no
                    // Cancel button.
                    if (retstr[0] == "")
                    {
                        return;
                    }
                    else if (retstr[0] == "上一步")
                    {
                        goto dhcpPage;
                    }
                    else
                    {
                        zyguidetcp_paras.uart1_lora = retstr[1];
                        zyguidetcp_paras.uart2_lora = retstr[2];
                        zyguidetcp_paras.uart1_net = retstr[3];
                        zyguidetcp_paras.uart2_net = retstr[4];
                        zyguidetcp_paras.net_lora = retstr[5];
                        // Reset on each confirmation, so a skip remembered from an earlier pass
                        // does not steer this one.
                        portPageSkipped = 0;

                        // If none of the three network flows is enabled, a message is shown and
                        // the flow page is displayed again.
                        if (zyguidetcp_paras.uart1_net == "DISABLE" && zyguidetcp_paras.net_lora == "DISABLE"
                            && zyguidetcp_paras.uart2_net == "DISABLE")
                        {
                            messagebox_show("未打开与网络相关的数据流！ 故无法与云平台实现连接！");
                            goto flowPage;
                        }

                        if (zyguidetcp_paras.uart1_lora == "DISABLE" && zyguidetcp_paras.uart1_net == "DISABLE"
                            && zyguidetcp_paras.uart2_lora == "DISABLE" && zyguidetcp_paras.uart2_net == "DISABLE"
                            && zyguidetcp_paras.net_lora == "DISABLE")
                        {
                            messagebox_show("用户至少选择一个数据流，否则将无法通讯！");
                            goto flowPage;
                        }

                        // Only RS485 flows are enabled, so cfg_ch 1 selects that port without
                        // asking and the port page is skipped. For example, uart2_net ENABLE with
                        // both uart1 flows DISABLE ends up here.
                        if ((zyguidetcp_paras.uart2_lora == "ENABLE" || zyguidetcp_paras.uart2_net == "ENABLE")
                            && (zyguidetcp_paras.uart1_lora == "DISABLE" && zyguidetcp_paras.uart1_net == "DISABLE"))
                        {
                            //需要配置uart2串口参数
                            zyguidetcp_paras.cfg_ch = 1;
                            portPageSkipped = 1;
                            goto uartPage;
                        }

                        // The mirror case where only RS232 flows are enabled, giving cfg_ch 0.
                        if ((zyguidetcp_paras.uart1_lora == "ENABLE" || zyguidetcp_paras.uart1_net == "ENABLE")
                            && (zyguidetcp_paras.uart2_lora == "DISABLE" && zyguidetcp_paras.uart2_net == "DISABLE"))
                        {
                            //需要配置uart1串口参数
                            zyguidetcp_paras.cfg_ch = 0;
                            portPageSkipped = 1;
                            goto uartPage;
                        }

                        // Neither serial port carries a flow, which leaves only LORA to the
                        // network. cfg_ch 2 marks that no port needs settings, so both the port
                        // page and the serial page are skipped.
                        if (zyguidetcp_paras.uart1_lora == "DISABLE" && zyguidetcp_paras.uart1_net == "DISABLE"
                            && zyguidetcp_paras.uart2_lora == "DISABLE" && zyguidetcp_paras.uart2_net == "DISABLE")
                        {
                            //需要配置uart1、uart2串口参数
                            zyguidetcp_paras.cfg_ch = 2;
                            portPageSkipped = 1;
                            goto devicePage;
                        }
                        // Reached when both ports carry flows; the user then picks which one to
                        // configure.
                        portPageSkipped = 0;
                    }
                }

            //选择串口
            portPage:
                {
                    string title = "选择通讯端口";
                    string window_string = "    用户需要指定用于通讯的数据通道，例如，用户设备使用的是RS485接口的串口与电台相连接，则选择RS485作为通讯数据通道。\r\n"
                                           + "    若用户同时使用RS232和RS485与平台相连，则用户需要在向导结束后，点击串口选项卡配置另一个串口相关参数！";
                    string[] buttons = new string[]
                    {
                                        "上一步",
                                          "RS232",
                                          "RS485"
                    };
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);
                    // The button-only ShowDialog returns just the pressed button's caption.
                    nexbtn = winform.ShowDialog();
                    if (nexbtn == "")
                    {
                        return;
                    }
                    else if (nexbtn == "上一步")
                    {
                        goto flowPage;
                    }
                    else
                    {
                        // RS232 maps to cfg_ch 0 and RS485 to 1, the same numbering the flow page
                        // uses.
                        if (nexbtn == "RS232") zyguidetcp_paras.cfg_ch = 0;
                        if (nexbtn == "RS485") zyguidetcp_paras.cfg_ch = 1;
                    }
                }
            //配置串口参数
            uartPage:
                {
                    string title = "串口参数";
                    string window_string = "    下面这些串口参数需要和用户设备保持一致才能保证通讯正常，用户必须查阅自己的设备串口参数后输入！";
                    string[] buttons = new string[]
                    {
                               "上一步",
                                   "下一步"
                    };
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);

                    // Baud rate, data bits, stop bits and parity are combos (indexes 0 to 3).
                    // Packet length and packet time are free text and are stored without checks.
                    string[] ctlstring = new string[]
                    {
                                        "波特率\n"+"115200\n2400\n4800\n9600\n14400\n19200\n28800\n38400\n57600\n128000\n230400\n",  //判别条件的长字符串每一行获取
                                        "数据位\n"+"8\n",  //判别条件的长字符串每一行获取
                                        "停止位\n"+"1\n2\n",  //判别条件的长字符串每一行获取
                                        "校验位\n"+"无校验\n奇校验\n偶校验\nMARK\nSPACE\n",  //判别条件的长字符串每一行获取
                                         "打包长度(单包最大长度bytes)\n",  //判别条件的长字符串每一行获取
                                        "打包时间(超时时间ms)\n",  //判别条件的长字符串每一行获取
                    };
                    // The last two entries keep the enum default, matching the two free-text
                    // fields.
                    CtlType[] ctltyp = new CtlType[6];
                    ctltyp[0] = CtlType.ctltype_comb;
                    ctltyp[1] = CtlType.ctltype_comb;
                    ctltyp[2] = CtlType.ctltype_comb;
                    ctltyp[3] = CtlType.ctltype_comb;
                    string[] retstr = winform.ShowDialog(ctlstring,
                                                                                                                        ctltyp,
                                                                                                                        new string[]    //初始化后的值
                                                                                                                        {
                                                                                                                            zyguidetcp_paras.baud,
                                                                                                                            zyguidetcp_paras.databits,
                                                                                                                            zyguidetcp_paras.stopbits,
                                                                                                                            zyguidetcp_paras.paritybits,
                                                                                                                            zyguidetcp_paras.paklen,
                                                                                                                            zyguidetcp_paras.paktim,

                                                                                                                        }
                                                                                                                        );
                    if (retstr[0] == "")
                    {
                        return;
                    }
                    else if (retstr[0] == "上一步")
                    {
                        // Back returns to the page that led here: the flow page if the port choice
                        // was made automatically, otherwise the port page.
                        if (portPageSkipped == 1)
                            goto flowPage;
                        else
                            goto portPage;
                    }
                    else
                    {
                        // Values are stored as the shown text; parity, for example, is saved as
                        // the selected label.
                        zyguidetcp_paras.baud = retstr[1];
                        zyguidetcp_paras.databits = retstr[2];
                        zyguidetcp_paras.stopbits = retstr[3];
                        zyguidetcp_paras.paritybits = retstr[4];
                        zyguidetcp_paras.paklen = retstr[5];
                        zyguidetcp_paras.paktim = retstr[6];
                    }
                }

            //配置平台设备信息
            devicePage:
                {
                    string title = "平台设备信息";
                    // The page explains that the chosen data channel is bound to a cloud-platform
                    // device; the three fields below hold that device's identity.
                    string window_string = "    添加泽耀云设备信息。\r\n"
                                            + "    用户需要将数据通道与指定的泽耀云设备进行绑定，从而实现云平台与当前数据通道所对应的串口进行数据交换。";
                    string[] buttons = new string[]
                    {
                                        "上一步",
                                          "下一步"
                    };
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);

                    string[] ctlstring = new string[]
                    {
                                        "用户名\n",  //判别条件的长字符串每一行获取
                                        "设备编号\n",  //判别条件的长字符串每一行获取
                                        "设备密码\n",  //判别条件的长字符串每一行获取
                    };
                    // All three fields keep the enum default type.
                    CtlType[] ctltyp = new CtlType[3];
                    string[] retstr = winform.ShowDialog(ctlstring,
                                            ctltyp,
                                            new string[]    //初始化后的值
                                            {
                                                zyguidetcp_paras.user_name,
                                                zyguidetcp_paras.dev_num,
                                                zyguidetcp_paras.dev_key,

                                            }
                                            );
                    // An empty result ends the wizard.
                    if (retstr[0] == "")
                    {
                        return;
                    }
                    else if (retstr[0] == "上一步")
                    {
                        if (zyguidetcp_paras.cfg_ch == 2)   //只有跳过了串口参数页时回到数据流页
                            goto flowPage;
                        else
                            goto uartPage;
                    }
                    else
                    {
                        // The three values are stored exactly as entered, with no checks.
                        zyguidetcp_paras.user_name = retstr[1];
                        zyguidetcp_paras.dev_num = retstr[2];
                        zyguidetcp_paras.dev_key = retstr[3];
                    }
                }

            //配置心跳包
                {
                    // The final page has buttons only; its answer is the button caption.
                    string title = "打开心跳包";
                    string window_string = "    用户若在云平台打开了心跳包，则此处点击开启按钮，否则点击关闭按钮！";
                    string[] buttons = new string[]
                    {
                                      "上一步",
                                      "开启",
                                      "关闭"
                    };
                    var winform = new A600_CAT1_04_debugger.form_switch(title, window_string, buttons);
                    nexbtn = winform.ShowDialog();
                    if (nexbtn == "")
                    {
                        return;
                    }
                    else if (nexbtn == "上一步")
                    {
                        // Back always returns to the device page.
                        goto devicePage;
                    }
                    else
                    {
                        if (nexbtn == "开启")
                            zyguidetcp_paras.heart_en = true;       //选择了[是]
                        else
                            zyguidetcp_paras.heart_en = false;
                    }

                }




                // The configuration runs on a worker thread so the module exchange does not block
                // the form; zyguidetcp_paras is read from that thread.
                Thread th = new Thread(() =>
                {
                    // A negative result is reported as a timeout, a positive one as a failure, and
                    // 0 as success, each together with the code.
                    int cfgret = zyguid_SetTcpParas(zyguidetcp_paras);
                    if (cfgret != 0)
                    {
                        if (cfgret < 0)
                            MessageBox.Show("配置超时，错误代码：" + cfgret);

                        if (cfgret > 0)
                            MessageBox.Show("配置失败，错误代码：" + cfgret);
                    }
                    else
                    {
                        // If any LORA flow is enabled, the completion message adds a reminder that
                        // the LORA parameters must be set on their own tab.
                        if (zyguidetcp_paras.uart1_lora == "ENABLE" || zyguidetcp_paras.uart2_lora == "ENABLE" || zyguidetcp_paras.net_lora == "ENABLE")
                        {
                            messagebox_show("配置完成！ 由于使用了LORA接口，如需要实现LORA通讯，须设置LORA参数与外部LORA模块匹配！请到LORA选项卡配置相关参数！");
                        }
                        else
                            MessageBox.Show("配置完成！");
                    }
                });
                // The click handler does not wait for the configuration to finish.
                th.Start();
            }
            // Reached right after the worker starts; every earlier exit path returns before any
            // configuration is sent.
            return;
        }
    }
}
