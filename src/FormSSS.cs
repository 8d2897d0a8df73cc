/*
 * Shows the seven status words carried by Program.PK3's StatusUpdated event in a small window.
 * Each word appears as eight hex digits in the Raw group. Single bits of MAJOR, MODE0, MODE1,
 * WARN0, WARN1 and INIT0 are shown by switching a named label to upper case for 1 or lower case
 * for 0. The form subscribes to the event in Load, unsubscribes in FormClosing, and registers
 * itself in OpenForms.SSS while it is open. Every label write checks InvokeRequired and, when
 * needed, goes through Invoke with the LabelTextCallback delegate to SetLabelText, while GetBit
 * performs each bit test.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace Norvador.PICkit3
{
    public partial class FormSSS : Form
    {
        #region Constructors

        /// <summary>
        /// Builds the form but does not subscribe to any events, so status updates reach the form
        /// only after it has loaded.
        /// </summary>
        public FormSSS()
        {
            // This call must come first, because every label field the handlers read stays null
            // until InitializeComponent creates and assigns it.
            InitializeComponent();
        }

        #endregion

        #region Private Events

        /// <summary>
        /// Runs once, when the form is first shown. By then the window handle exists, and
        /// InvokeRequired and Invoke in the handlers depend on it to route label writes to the UI
        /// thread.
        /// </summary>
        private void FormSSS_Load(object sender, EventArgs e)
        {
            // From here on, each raise of StatusUpdated calls PK3_StatusUpdated on the raising
            // thread. FormSSS_FormClosing removes this handler again; without that removal,
            // updates would keep arriving after the form is gone.
            Program.PK3.StatusUpdated += PK3_StatusUpdated;

            // Publishes this instance through the shared OpenForms.SSS slot. FormSSS_FormClosed
            // sets the slot back to null.
            OpenForms.SSS = this;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Target of LabelTextCallback. It is called directly when already on the UI thread, or
        /// through Invoke otherwise. The ref parameter exists only to match the delegate's
        /// signature; the method never reassigns label, so the field passed in still refers to the
        /// same control afterwards.
        /// </summary>
        private void SetLabelText(ref Label label, string text)
        {
            // The designer sets every bit label to AutoSize in Courier New, a fixed-width font. As
            // a result, the upper- and lower-case forms of a name take the same width, and
            // toggling case does not shift the grid.
            label.Text = text;
        }

        /// <summary>
        /// Runs on whatever thread raises StatusUpdated. It takes the SystemStatus object from the
        /// event arguments and hands the same object to all five handlers, so one update fills
        /// every group from one set of values.
        /// </summary>
        private void PK3_StatusUpdated(object sender, StatusUpdatedEventArgs e)
        {
            // The local keeps the same name as the handlers' parameter; it is the only state
            // passed between the five calls that follow.
            var SSS = e.Status;

            // The raw hex values are written first. The order of the five calls does not change
            // the result, because each call writes its own set of labels and none reads a label
            // another call writes.
            HandleBigNumbers(SSS);
            HandleMode(SSS);
            HandleMaj(SSS);
            HandleWarn(SSS);
            // Taken together, the five calls write 107 labels per update: 7 hex values, plus 41
            // mode, 9 major, 25 warning and 25 initialization bits. Off the UI thread, each of
            // these writes is a separate Invoke.
            HandleInit(SSS);
        }

        #region Bit Handlers

        /// <summary>
        /// Mirrors INIT0 bits 0 to 5 and 7 to 25 in the Initialization group. INIT1 appears only as
        /// hex, written by HandleBigNumbers, and no bit label reads it. Each block tests one bit,
        /// derives the new text from the label's current text, and writes it back through the
        /// thread check.
        /// </summary>
        private void HandleInit(SystemStatus SSS)
        {
            // The two locals are reused by every block in turn; each block overwrites both before
            // using them.
            bool b;
            string str;

            // Bit 0 has mask 0x00000001. Any odd _INIT0 value shows ssInit in upper case, and any
            // even value shows it in lower case.
            b = GetBit(SSS._INIT0, 0);
            // The new text comes from the label's current text rather than a stored name, so case
            // is the only state kept. After the first update, the designer's mixed case ("ssInit")
            // is gone, and the label alternates between SSINIT and ssinit.
            if (b == true)
                str = label_ssInit.Text.ToUpper();
            else
                str = label_ssInit.Text.ToLower();
            // InvokeRequired is true when this code runs on a thread other than the one that
            // created the label. WinForms controls may only be changed on their own thread, so in
            // that case the write has to be marshalled.
            if (label_ssInit.InvokeRequired)
            {
                // The delegate wraps SetLabelText so that Invoke can run it on the UI thread, with
                // the same two arguments it would receive in a direct call.
                var method_call = new LabelTextCallback(SetLabelText);
                // Invoke runs the delegate on the UI thread and blocks this thread until it
                // returns. The label and text are passed in the object array in the delegate's
                // parameter order.
                Invoke(method_call, new object[] {label_ssInit, str});
            }
            else
                SetLabelText(ref label_ssInit, str);

            // Bit 1 has mask 0x00000002. With _INIT0 = 0x00000003, both this label and ssInit turn
            // upper case.
            b = GetBit(SSS._INIT0, 1);
            if (b == true)
                str = label_ssNOTDEFINED1.Text.ToUpper();
            else
                str = label_ssNOTDEFINED1.Text.ToLower();
            // This is the same thread check as in the first block. It is repeated per label,
            // although every label shares the form's single UI thread.
            if (label_ssNOTDEFINED1.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNOTDEFINED1, str});
            }
            else
                SetLabelText(ref label_ssNOTDEFINED1, str);


            // Bit 2 has mask 0x00000004. ToUpper and ToLower leave the digits and the underscore
            // of ss17_5Fail unchanged, so only the letters show the bit: SS17_5FAIL versus
            // ss17_5fail.
            b = GetBit(SSS._INIT0, 2);
            if (b == true)
                str = label_ss17_5Fail.Text.ToUpper();
            else
                str = label_ss17_5Fail.Text.ToLower();
            if (label_ss17_5Fail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ss17_5Fail, str});
            }
            else
                SetLabelText(ref label_ss17_5Fail, str);

            // Bit 3 has mask 0x00000008. With _INIT0 = 0x0000000C (binary 1100), this label and
            // ss17_5Fail turn upper case, while the bit 0 and bit 1 labels stay lower case.
            b = GetBit(SSS._INIT0, 3);
            if (b == true)
                str = label_ssMemFail.Text.ToUpper();
            else
                str = label_ssMemFail.Text.ToLower();
            if (label_ssMemFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMemFail, str});
            }
            else
                SetLabelText(ref label_ssMemFail, str);

            // Bit 4 has mask 0x00000010. For _INIT0 = 0x00000010, shifting right by 4 leaves 1, so
            // GetBit returns true and ssFPGAFail turns upper case.
            b = GetBit(SSS._INIT0, 4);
            if (b == true)
                str = label_ssFPGAFail.Text.ToUpper();
            else
                str = label_ssFPGAFail.Text.ToLower();
            if (label_ssFPGAFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFPGAFail, str});
            }
            else
                SetLabelText(ref label_ssFPGAFail, str);

            // Bit 5 has mask 0x00000020 and is the last of the low run. This method does not read
            // bit 6, so a set bit 6 shows only in the hex value of INIT0.
            b = GetBit(SSS._INIT0, 5);
            if (b == true)
                str = label_ssNOTDEFINED2.Text.ToUpper();
            else
                str = label_ssNOTDEFINED2.Text.ToLower();
            if (label_ssNOTDEFINED2.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNOTDEFINED2, str});
            }
            else
                SetLabelText(ref label_ssNOTDEFINED2, str);

            // Bit 7 has mask 0x00000080. From here on, the bits are read without gaps up to bit
            // 25.
            b = GetBit(SSS._INIT0, 7);
            if (b == true)
                str = label_ssAPNotFound.Text.ToUpper();
            else
                str = label_ssAPNotFound.Text.ToLower();
            if (label_ssAPNotFound.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAPNotFound, str});
            }
            else
                SetLabelText(ref label_ssAPNotFound, str);

            // Bit 8 has mask 0x00000100. With _INIT0 = 0x00000180, both ssAPNotFound and this
            // label turn upper case.
            b = GetBit(SSS._INIT0, 8);
            if (b == true)
                str = label_ssAPOld.Text.ToUpper();
            else
                str = label_ssAPOld.Text.ToLower();
            if (label_ssAPOld.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAPOld, str});
            }
            else
                SetLabelText(ref label_ssAPOld, str);

            // Bit 9 has mask 0x00000200. ssRSOld sits at the top of the second column, yet its bit
            // directly follows ssAPOld, which sits at the bottom of the first.
            b = GetBit(SSS._INIT0, 9);
            if (b == true)
                str = label_ssRSOld.Text.ToUpper();
            else
                str = label_ssRSOld.Text.ToLower();
            if (label_ssRSOld.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssRSOld, str});
            }
            else
                SetLabelText(ref label_ssRSOld, str);

            // Bit 10 has mask 0x00000400. Bits 8 to 11 form the third hex digit from the right in
            // label_SSS_INIT0, so a 4 in that digit means that only this bit of the four is set.
            b = GetBit(SSS._INIT0, 10);
            if (b == true)
                str = label_ssFPGAOld.Text.ToUpper();
            else
                str = label_ssFPGAOld.Text.ToLower();
            if (label_ssFPGAOld.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFPGAOld, str});
            }
            else
                SetLabelText(ref label_ssFPGAOld, str);

            // Bit 11 has mask 0x00000800. An F in the third hex digit of INIT0 turns ssAPOld,
            // ssRSOld, ssFPGAOld and this label upper case together.
            b = GetBit(SSS._INIT0, 11);
            if (b == true)
                str = label_ssMainSerialFail.Text.ToUpper();
            else
                str = label_ssMainSerialFail.Text.ToLower();
            if (label_ssMainSerialFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMainSerialFail, str});
            }
            else
                SetLabelText(ref label_ssMainSerialFail, str);

            // Bit 12 has mask 0x00001000 and is the lowest bit of the fourth hex digit, which
            // covers bits 12 to 15.
            b = GetBit(SSS._INIT0, 12);
            if (b == true)
                str = label_ssDrvrSerFail.Text.ToUpper();
            else
                str = label_ssDrvrSerFail.Text.ToLower();
            if (label_ssDrvrSerFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDrvrSerFail, str});
            }
            else
                SetLabelText(ref label_ssDrvrSerFail, str);

            // Bit 13 has mask 0x00002000. With _INIT0 = 0x00003000, ssDrvrSerFail and this label
            // both turn upper case.
            b = GetBit(SSS._INIT0, 13);
            if (b == true)
                str = label_ssDACFail.Text.ToUpper();
            else
                str = label_ssDACFail.Text.ToLower();
            if (label_ssDACFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDACFail, str});
            }
            else
                SetLabelText(ref label_ssDACFail, str);

            // Bit 14 has mask 0x00004000. A fourth hex digit of 4 therefore shows only
            // ssFailTrigger in upper case among bits 12 to 15.
            b = GetBit(SSS._INIT0, 14);
            if (b == true)
                str = label_ssFailTrigger.Text.ToUpper();
            else
                str = label_ssFailTrigger.Text.ToLower();
            if (label_ssFailTrigger.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFailTrigger, str});
            }
            else
                SetLabelText(ref label_ssFailTrigger, str);

            // Bit 15 has mask 0x00008000. GetBit shifts right by 15, so 0x00008000 becomes 1 and
            // the test passes, while 0x00004000 becomes 0 and fails.
            b = GetBit(SSS._INIT0, 15);
            if (b == true)
                str = label_ssClockSwitch.Text.ToUpper();
            else
                str = label_ssClockSwitch.Text.ToLower();
            if (label_ssClockSwitch.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssClockSwitch, str});
            }
            else
                SetLabelText(ref label_ssClockSwitch, str);

            // Bit 16 has mask 0x00010000, the first bit of the upper 16-bit half of INIT0, shown
            // as the fifth hex digit from the right.
            b = GetBit(SSS._INIT0, 16);
            if (b == true)
                str = label_ssFailDrvrBoard.Text.ToUpper();
            else
                str = label_ssFailDrvrBoard.Text.ToLower();
            if (label_ssFailDrvrBoard.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFailDrvrBoard, str});
            }
            else
                SetLabelText(ref label_ssFailDrvrBoard, str);

            // Bit 17 has mask 0x00020000. With _INIT0 = 0x00030000, ssFailDrvrBoard and this label
            // both turn upper case.
            b = GetBit(SSS._INIT0, 17);
            if (b == true)
                str = label_ssFailHWRev.Text.ToUpper();
            else
                str = label_ssFailHWRev.Text.ToLower();
            if (label_ssFailHWRev.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFailHWRev, str});
            }
            else
                SetLabelText(ref label_ssFailHWRev, str);

            // Bit 18 has mask 0x00040000. With _INIT0 = 0x00060000, ssFailHWRev and this label
            // turn upper case.
            b = GetBit(SSS._INIT0, 18);
            if (b == true)
                str = label_ssFailDrvrBoardHWRev.Text.ToUpper();
            else
                str = label_ssFailDrvrBoardHWRev.Text.ToLower();
            if (label_ssFailDrvrBoardHWRev.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssFailDrvrBoardHWRev, str});
            }
            else
                SetLabelText(ref label_ssFailDrvrBoardHWRev, str);

            // Bit 19 has mask 0x00080000 and is the top bit of the fifth hex digit. A digit of 8
            // there shows only this label of bits 16 to 19 in upper case.
            b = GetBit(SSS._INIT0, 19);
            if (b == true)
                str = label_ssIOTestFailed.Text.ToUpper();
            else
                str = label_ssIOTestFailed.Text.ToLower();
            if (label_ssIOTestFailed.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssIOTestFailed, str});
            }
            else
                SetLabelText(ref label_ssIOTestFailed, str);

            // Bit 20 has mask 0x00100000, the lowest bit of the sixth hex digit.
            b = GetBit(SSS._INIT0, 20);
            if (b == true)
                str = label_ssDrvrIOExpander.Text.ToUpper();
            else
                str = label_ssDrvrIOExpander.Text.ToLower();
            if (label_ssDrvrIOExpander.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDrvrIOExpander, str});
            }
            else
                SetLabelText(ref label_ssDrvrIOExpander, str);

            // Bit 21 has mask 0x00200000. With _INIT0 = 0x00300000, ssDrvrIOExpander and this
            // label turn upper case.
            b = GetBit(SSS._INIT0, 21);
            if (b == true)
                str = label_ssNoDbgComm.Text.ToUpper();
            else
                str = label_ssNoDbgComm.Text.ToLower();
            if (label_ssNoDbgComm.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNoDbgComm, str});
            }
            else
                SetLabelText(ref label_ssNoDbgComm, str);

            // Bit 22 has mask 0x00400000.
            b = GetBit(SSS._INIT0, 22);
            if (b == true)
                str = label_ssSelfTestBoard.Text.ToUpper();
            else
                str = label_ssSelfTestBoard.Text.ToLower();
            if (label_ssSelfTestBoard.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssSelfTestBoard, str});
            }
            else
                SetLabelText(ref label_ssSelfTestBoard, str);

            // Bit 23 has mask 0x00800000. A sixth hex digit of F turns the bit 20 to 23 labels
            // upper case together.
            b = GetBit(SSS._INIT0, 23);
            if (b == true)
                str = label_ssDPRAMTestFail.Text.ToUpper();
            else
                str = label_ssDPRAMTestFail.Text.ToLower();
            if (label_ssDPRAMTestFail.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDPRAMTestFail, str});
            }
            else
                SetLabelText(ref label_ssDPRAMTestFail, str);

            // Bit 24 has mask 0x01000000, the lowest bit of the seventh hex digit.
            b = GetBit(SSS._INIT0, 24);
            if (b == true)
                str = label_ssAdditionTest.Text.ToUpper();
            else
                str = label_ssAdditionTest.Text.ToLower();
            if (label_ssAdditionTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAdditionTest, str});
            }
            else
                SetLabelText(ref label_ssAdditionTest, str);

            // Bit 25 has mask 0x02000000 and is the highest INIT0 bit this method reads. Bits 26
            // to 31 appear only in the hex value.
            b = GetBit(SSS._INIT0, 25);
            if (b == true)
                str = label_ssAlgBootloader.Text.ToUpper();
            else
                str = label_ssAlgBootloader.Text.ToLower();
            if (label_ssAlgBootloader.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAlgBootloader, str});
            }
            else
                SetLabelText(ref label_ssAlgBootloader, str);
        }

        /// <summary>
        /// Writes seven status values as fixed-width hex into the Raw group. Format X8 pads to
        /// eight upper-case hex digits, so 0x204 becomes 00000204, matching the width of the
        /// designer's 00000000 placeholder. Unlike the bit labels, these strings are built from the
        /// numbers alone and do not depend on the label's previous text.
        /// </summary>
        private void HandleBigNumbers(SystemStatus SSS)
        {
            // Each value gets its own thread check and Invoke. On a worker thread, this method
            // therefore makes seven separate blocking calls into the UI thread.
            if (label_SSS_INIT0.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                // The hex string is formatted on the calling thread before Invoke; only the
                // assignment to Text runs on the UI thread.
                Invoke(method_call, new object[] {label_SSS_INIT0, SSS._INIT0.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_INIT0, SSS._INIT0.ToString("X8"));

            // INIT1 is shown only here, and no bit handler reads it.
            if (label_SSS_INIT1.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_INIT1, SSS._INIT1.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_INIT1, SSS._INIT1.ToString("X8"));

            // MAJOR uses the same eight-digit form. A value with only bit 5 set shows as 00000020
            // here, and ssMAJRun is the only Major label in upper case.
            if (label_SSS_MAJOR.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_MAJOR, SSS._MAJOR.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_MAJOR, SSS._MAJOR.ToString("X8"));

            // MODE0 is shown in full here, including bits 5 to 8 and 11 to 29, which HandleMode
            // maps to no label.
            if (label_SSS_MODE0.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_MODE0, SSS._MODE0.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_MODE0, SSS._MODE0.ToString("X8"));

            // MODE1 is written in full here; HandleMode maps all 32 of its bits to labels.
            if (label_SSS_MODE1.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_MODE1, SSS._MODE1.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_MODE1, SSS._MODE1.ToString("X8"));

            // For WARN0, only bits 0 to 6 have labels, so only values up to 0000007F are fully
            // reflected in the Warning group.
            if (label_SSS_WARN0.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_WARN0, SSS._WARN0.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_WARN0, SSS._WARN0.ToString("X8"));

            // A WARN1 value of 80000000 means that only bit 31 is set, which HandleWarn shows as
            // SSUNKNOWNEXECPTION.
            if (label_SSS_WARN1.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_SSS_WARN1, SSS._WARN1.ToString("X8")});
            }
            else
                SetLabelText(ref label_SSS_WARN1, SSS._WARN1.ToString("X8"));
        }

        /// <summary>
        /// Mirrors WARN0 bits 0 to 6 and WARN1 bits 0 to 16 and 31, 25 labels in all, using the
        /// same read-case-write pattern as HandleInit. Both words share one group box, so a label's
        /// place in the grid does not tell which word its bit comes from.
        /// </summary>
        private void HandleWarn(SystemStatus SSS)
        {
            bool b;
            string str;

            // WARN0 bit 0 has mask 0x00000001. Any odd WARN0 value shows SSBADCMD.
            b = GetBit(SSS._WARN0, 0);
            if (b == true)
                str = label_ssBadCmd.Text.ToUpper();
            else
                str = label_ssBadCmd.Text.ToLower();
            // This is the thread check again, so the write reaches the label on its own thread
            // whichever thread raised the event.
            if (label_ssBadCmd.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBadCmd, str});
            }
            else
                SetLabelText(ref label_ssBadCmd, str);

            // WARN0 bit 1 has mask 0x00000002.
            b = GetBit(SSS._WARN0, 1);
            if (b == true)
                str = label_ssTargetVdd.Text.ToUpper();
            else
                str = label_ssTargetVdd.Text.ToLower();
            if (label_ssTargetVdd.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTargetVdd, str});
            }
            else
                SetLabelText(ref label_ssTargetVdd, str);

            // WARN0 bit 2 has mask 0x00000004. With WARN0 = 0x00000006, ssTargetVdd and this label
            // both turn upper case.
            b = GetBit(SSS._WARN0, 2);
            if (b == true)
                str = label_ssTargetConnected.Text.ToUpper();
            else
                str = label_ssTargetConnected.Text.ToLower();
            if (label_ssTargetConnected.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTargetConnected, str});
            }
            else
                SetLabelText(ref label_ssTargetConnected, str);

            // WARN0 bit 3 has mask 0x00000008. WARN0 = 0x0000000F turns the first four Warning
            // labels upper case.
            b = GetBit(SSS._WARN0, 3);
            if (b == true)
                str = label_ssTargetWrong.Text.ToUpper();
            else
                str = label_ssTargetWrong.Text.ToLower();
            if (label_ssTargetWrong.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTargetWrong, str});
            }
            else
                SetLabelText(ref label_ssTargetWrong, str);

            // WARN0 bit 4 has mask 0x00000010.
            b = GetBit(SSS._WARN0, 4);
            if (b == true)
                str = label_ssTargetResync.Text.ToUpper();
            else
                str = label_ssTargetResync.Text.ToLower();
            if (label_ssTargetResync.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTargetResync, str});
            }
            else
                SetLabelText(ref label_ssTargetResync, str);

            // WARN0 bit 5 has mask 0x00000020. With WARN0 = 0x00000030, ssTargetResync and this
            // label turn upper case.
            b = GetBit(SSS._WARN0, 5);
            if (b == true)
                str = label_ssTargetHeldReset.Text.ToUpper();
            else
                str = label_ssTargetHeldReset.Text.ToLower();
            if (label_ssTargetHeldReset.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTargetHeldReset, str});
            }
            else
                SetLabelText(ref label_ssTargetHeldReset, str);

            // WARN0 bit 6 has mask 0x00000040 and is the last WARN0 bit read. Higher WARN0 bits
            // show only in the hex value.
            b = GetBit(SSS._WARN0, 6);
            if (b == true)
                str = label_ssPowerChanged.Text.ToUpper();
            else
                str = label_ssPowerChanged.Text.ToLower();
            if (label_ssPowerChanged.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssPowerChanged, str});
            }
            else
                SetLabelText(ref label_ssPowerChanged, str);

            // This block switches to WARN1, whose bit 0 (mask 0x00000001) drives ssTriggerAssert.
            // The two words are tested separately, so bit 0 of WARN0 and bit 0 of WARN1 can show
            // different cases.
            b = GetBit(SSS._WARN1, 0);
            if (b == true)
                str = label_ssTriggerAssert.Text.ToUpper();
            else
                str = label_ssTriggerAssert.Text.ToLower();
            if (label_ssTriggerAssert.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssTriggerAssert, str});
            }
            else
                SetLabelText(ref label_ssTriggerAssert, str);

            // WARN1 bit 1 has mask 0x00000002.
            b = GetBit(SSS._WARN1, 1);
            if (b == true)
                str = label_ssUserPushButton0.Text.ToUpper();
            else
                str = label_ssUserPushButton0.Text.ToLower();
            if (label_ssUserPushButton0.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssUserPushButton0, str});
            }
            else
                SetLabelText(ref label_ssUserPushButton0, str);

            // WARN1 bit 2 has mask 0x00000004. With WARN1 = 0x00000006, both push-button labels
            // turn upper case.
            b = GetBit(SSS._WARN1, 2);
            if (b == true)
                str = label_ssUserPushButton1.Text.ToUpper();
            else
                str = label_ssUserPushButton1.Text.ToLower();
            if (label_ssUserPushButton1.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssUserPushButton1, str});
            }
            else
                SetLabelText(ref label_ssUserPushButton1, str);

            // WARN1 bit 3 has mask 0x00000008.
            b = GetBit(SSS._WARN1, 3);
            if (b == true)
                str = label_ssVDDOvercurrent.Text.ToUpper();
            else
                str = label_ssVDDOvercurrent.Text.ToLower();
            if (label_ssVDDOvercurrent.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVDDOvercurrent, str});
            }
            else
                SetLabelText(ref label_ssVDDOvercurrent, str);

            // WARN1 bit 4 has mask 0x00000010.
            b = GetBit(SSS._WARN1, 4);
            if (b == true)
                str = label_ssNoMemObject.Text.ToUpper();
            else
                str = label_ssNoMemObject.Text.ToLower();
            if (label_ssNoMemObject.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNoMemObject, str});
            }
            else
                SetLabelText(ref label_ssNoMemObject, str);

            // WARN1 bit 5 has mask 0x00000020. With WARN1 = 0x00000030, ssNoMemObject and this
            // label turn upper case.
            b = GetBit(SSS._WARN1, 5);
            if (b == true)
                str = label_ssMemObjectCorrupt.Text.ToUpper();
            else
                str = label_ssMemObjectCorrupt.Text.ToLower();
            if (label_ssMemObjectCorrupt.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMemObjectCorrupt, str});
            }
            else
                SetLabelText(ref label_ssMemObjectCorrupt, str);

            // WARN1 bit 6 has mask 0x00000040.
            b = GetBit(SSS._WARN1, 6);
            if (b == true)
                str = label_ssNoProgramExec.Text.ToUpper();
            else
                str = label_ssNoProgramExec.Text.ToLower();
            if (label_ssNoProgramExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNoProgramExec, str});
            }
            else
                SetLabelText(ref label_ssNoProgramExec, str);

            // WARN1 bit 7 has mask 0x00000080. With WARN1 = 0x000000C0, ssNoProgramExec and this
            // label turn upper case.
            b = GetBit(SSS._WARN1, 7);
            if (b == true)
                str = label_ssNoDebugExec.Text.ToUpper();
            else
                str = label_ssNoDebugExec.Text.ToLower();
            if (label_ssNoDebugExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNoDebugExec, str});
            }
            else
                SetLabelText(ref label_ssNoDebugExec, str);

            // WARN1 bit 8 has mask 0x00000100.
            b = GetBit(SSS._WARN1, 8);
            if (b == true)
                str = label_ssAbortReceived.Text.ToUpper();
            else
                str = label_ssAbortReceived.Text.ToLower();
            if (label_ssAbortReceived.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAbortReceived, str});
            }
            else
                SetLabelText(ref label_ssAbortReceived, str);

            // WARN1 bit 9 has mask 0x00000200.
            b = GetBit(SSS._WARN1, 9);
            if (b == true)
                str = label_ssVPPNotSetable.Text.ToUpper();
            else
                str = label_ssVPPNotSetable.Text.ToLower();
            if (label_ssVPPNotSetable.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVPPNotSetable, str});
            }
            else
                SetLabelText(ref label_ssVPPNotSetable, str);

            // WARN1 bit 10 has mask 0x00000400. With WARN1 = 0x00000600, ssVPPNotSetable and this
            // label turn upper case.
            b = GetBit(SSS._WARN1, 10);
            if (b == true)
                str = label_ssVDDNotSetable.Text.ToUpper();
            else
                str = label_ssVDDNotSetable.Text.ToLower();
            if (label_ssVDDNotSetable.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVDDNotSetable, str});
            }
            else
                SetLabelText(ref label_ssVDDNotSetable, str);

            // WARN1 bit 11 has mask 0x00000800.
            b = GetBit(SSS._WARN1, 11);
            if (b == true)
                str = label_ssCLKDATAOvrCurrent.Text.ToUpper();
            else
                str = label_ssCLKDATAOvrCurrent.Text.ToLower();
            if (label_ssCLKDATAOvrCurrent.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssCLKDATAOvrCurrent, str});
            }
            else
                SetLabelText(ref label_ssCLKDATAOvrCurrent, str);

            // WARN1 bit 12 has mask 0x00001000. With WARN1 = 0x00001800, ssCLKDATAOvrCurrent and
            // this label turn upper case.
            b = GetBit(SSS._WARN1, 12);
            if (b == true)
                str = label_ssVPPOvercurrent.Text.ToUpper();
            else
                str = label_ssVPPOvercurrent.Text.ToLower();
            if (label_ssVPPOvercurrent.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVPPOvercurrent, str});
            }
            else
                SetLabelText(ref label_ssVPPOvercurrent, str);

            // WARN1 bit 13 has mask 0x00002000.
            b = GetBit(SSS._WARN1, 13);
            if (b == true)
                str = label_ssNoDDS.Text.ToUpper();
            else
                str = label_ssNoDDS.Text.ToLower();
            if (label_ssNoDDS.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssNoDDS, str});
            }
            else
                SetLabelText(ref label_ssNoDDS, str);

            // WARN1 bit 14 has mask 0x00004000.
            b = GetBit(SSS._WARN1, 14);
            if (b == true)
                str = label_ssResetReceived.Text.ToUpper();
            else
                str = label_ssResetReceived.Text.ToLower();
            if (label_ssResetReceived.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssResetReceived, str});
            }
            else
                SetLabelText(ref label_ssResetReceived, str);

            // WARN1 bit 15 has mask 0x00008000.
            b = GetBit(SSS._WARN1, 15);
            if (b == true)
                str = label_ssDMATest.Text.ToUpper();
            else
                str = label_ssDMATest.Text.ToLower();
            if (label_ssDMATest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDMATest, str});
            }
            else
                SetLabelText(ref label_ssDMATest, str);

            // WARN1 bit 16 has mask 0x00010000. Bits 17 to 30 are not read and show only in the
            // hex WARN1 value.
            b = GetBit(SSS._WARN1, 16);
            if (b == true)
                str = label_ssSelfTestPass.Text.ToUpper();
            else
                str = label_ssSelfTestPass.Text.ToLower();
            if (label_ssSelfTestPass.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssSelfTestPass, str});
            }
            else
                SetLabelText(ref label_ssSelfTestPass, str);

            // WARN1 bit 31 has mask 0x80000000. GetBit's UInt32 parameter makes the right shift by
            // 31 fill with zeros, so exactly that top bit is left in position 0.
            b = GetBit(SSS._WARN1, 31);
            if (b == true)
                str = label_ssUnknownExecption.Text.ToUpper();
            else
                str = label_ssUnknownExecption.Text.ToLower();
            if (label_ssUnknownExecption.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssUnknownExecption, str});
            }
            else
                SetLabelText(ref label_ssUnknownExecption, str);
        }

        /// <summary>
        /// Mirrors MAJOR bits 0 to 8 in the Major group, one label per bit. The bit order matches
        /// the top-to-bottom order of the labels, so the lowest bit sits at the top.
        /// </summary>
        private void HandleMaj(SystemStatus SSS)
        {
            bool b;
            string str;

            // Bit 0 has mask 0x00000001. An odd MAJOR value shows SSMAJINVALID.
            b = GetBit(SSS._MAJOR, 0);
            if (b == true)
                str = label_ssMAJInvalid.Text.ToUpper();
            else
                str = label_ssMAJInvalid.Text.ToLower();
            // This is the same thread check as in the other handlers.
            if (label_ssMAJInvalid.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJInvalid, str});
            }
            else
                SetLabelText(ref label_ssMAJInvalid, str);

            // Bit 1 has mask 0x00000002.
            b = GetBit(SSS._MAJOR, 1);
            if (b == true)
                str = label_ssMAJInitPass.Text.ToUpper();
            else
                str = label_ssMAJInitPass.Text.ToLower();
            if (label_ssMAJInitPass.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJInitPass, str});
            }
            else
                SetLabelText(ref label_ssMAJInitPass, str);

            // Bit 2 has mask 0x00000004.
            b = GetBit(SSS._MAJOR, 2);
            if (b == true)
                str = label_ssMAJTGTPgmReady.Text.ToUpper();
            else
                str = label_ssMAJTGTPgmReady.Text.ToLower();
            if (label_ssMAJTGTPgmReady.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJTGTPgmReady, str});
            }
            else
                SetLabelText(ref label_ssMAJTGTPgmReady, str);

            // Bit 3 has mask 0x00000008. With MAJOR = 0x0000000C, both target-ready labels turn
            // upper case.
            b = GetBit(SSS._MAJOR, 3);
            if (b == true)
                str = label_ssMAJTGTDbgReady.Text.ToUpper();
            else
                str = label_ssMAJTGTDbgReady.Text.ToLower();
            if (label_ssMAJTGTDbgReady.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJTGTDbgReady, str});
            }
            else
                SetLabelText(ref label_ssMAJTGTDbgReady, str);

            // Bit 4 has mask 0x00000010.
            b = GetBit(SSS._MAJOR, 4);
            if (b == true)
                str = label_ssMAJExtnIRQ.Text.ToUpper();
            else
                str = label_ssMAJExtnIRQ.Text.ToLower();
            if (label_ssMAJExtnIRQ.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJExtnIRQ, str});
            }
            else
                SetLabelText(ref label_ssMAJExtnIRQ, str);

            // Bit 5 has mask 0x00000020. With MAJOR = 0x00000022, ssMAJInitPass and this label
            // turn upper case, and the rest stay lower case.
            b = GetBit(SSS._MAJOR, 5);
            if (b == true)
                str = label_ssMAJRun.Text.ToUpper();
            else
                str = label_ssMAJRun.Text.ToLower();
            if (label_ssMAJRun.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJRun, str});
            }
            else
                SetLabelText(ref label_ssMAJRun, str);

            // Bit 6 has mask 0x00000040.
            b = GetBit(SSS._MAJOR, 6);
            if (b == true)
                str = label_ssMAJDevOp.Text.ToUpper();
            else
                str = label_ssMAJDevOp.Text.ToLower();
            if (label_ssMAJDevOp.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJDevOp, str});
            }
            else
                SetLabelText(ref label_ssMAJDevOp, str);

            // Bit 7 has mask 0x00000080.
            b = GetBit(SSS._MAJOR, 7);
            if (b == true)
                str = label_ssMAJHWError.Text.ToUpper();
            else
                str = label_ssMAJHWError.Text.ToLower();
            if (label_ssMAJHWError.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJHWError, str});
            }
            else
                SetLabelText(ref label_ssMAJHWError, str);

            // Bit 8 has mask 0x00000100 and is the last MAJOR bit read. It lies in the third hex
            // digit from the right, so a MAJOR value of 00000100 shows only this label in upper
            // case.
            b = GetBit(SSS._MAJOR, 8);
            if (b == true)
                str = label_ssMAJFWError.Text.ToUpper();
            else
                str = label_ssMAJFWError.Text.ToLower();
            if (label_ssMAJFWError.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssMAJFWError, str});
            }
            else
                SetLabelText(ref label_ssMAJFWError, str);
        }

        /// <summary>
        /// Mirrors MODE0 at bits 0 to 4, 9, 10, 30 and 31, and every bit of MODE1, 41 labels in all
        /// in the Mode group. The pattern matches the other handlers: test a bit, recase the
        /// label's current text, and write it through the thread check.
        /// </summary>
        private void HandleMode(SystemStatus SSS)
        {
            // The locals are shared across both words; each block sets them again before use.
            bool b;
            string str;

            // MODE0
            b = GetBit(SSS._MODE0, 0);
            // This is MODE0 bit 0, mask 0x00000001; the GetBit call just above has already stored
            // the result in b.
            if (b == true)
                str = label_ssProcessCmd.Text.ToUpper();
            else
                str = label_ssProcessCmd.Text.ToLower();
            // This is the thread check again; the UI-thread rule applies to every label write.
            if (label_ssProcessCmd.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProcessCmd, str});
            }
            else
                SetLabelText(ref label_ssProcessCmd, str);

            // MODE0 bit 1 has mask 0x00000002.
            b = GetBit(SSS._MODE0, 1);
            if (b == true)
                str = label_ssEnteringDbg.Text.ToUpper();
            else
                str = label_ssEnteringDbg.Text.ToLower();
            if (label_ssEnteringDbg.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssEnteringDbg, str});
            }
            else
                SetLabelText(ref label_ssEnteringDbg, str);

            // MODE0 bit 2 has mask 0x00000004. With MODE0 = 0x00000006, ssEnteringDbg and this
            // label turn upper case.
            b = GetBit(SSS._MODE0, 2);
            if (b == true)
                str = label_ssDbgMode.Text.ToUpper();
            else
                str = label_ssDbgMode.Text.ToLower();
            if (label_ssDbgMode.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssDbgMode, str});
            }
            else
                SetLabelText(ref label_ssDbgMode, str);

            // MODE0 bit 3 has mask 0x00000008.
            b = GetBit(SSS._MODE0, 3);
            if (b == true)
                str = label_ssHalted.Text.ToUpper();
            else
                str = label_ssHalted.Text.ToLower();
            if (label_ssHalted.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssHalted, str});
            }
            else
                SetLabelText(ref label_ssHalted, str);

            // MODE0 bit 4 has mask 0x00000010. With MODE0 = 0x00000018, ssHalted and this label
            // turn upper case.
            b = GetBit(SSS._MODE0, 4);
            if (b == true)
                str = label_ssRun.Text.ToUpper();
            else
                str = label_ssRun.Text.ToLower();
            if (label_ssRun.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssRun, str});
            }
            else
                SetLabelText(ref label_ssRun, str);

            // MODE0 bits 5 to 8 are skipped. Bit 9, mask 0x00000200, is the next one read.
            b = GetBit(SSS._MODE0, 9);
            if (b == true)
                str = label_ssUsingPgmExec.Text.ToUpper();
            else
                str = label_ssUsingPgmExec.Text.ToLower();
            if (label_ssUsingPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssUsingPgmExec, str});
            }
            else
                SetLabelText(ref label_ssUsingPgmExec, str);

            // MODE0 bit 10 has mask 0x00000400. With MODE0 = 0x00000600, ssUsingPgmExec and this
            // label turn upper case.
            b = GetBit(SSS._MODE0, 10);
            if (b == true)
                str = label_ssAPPINFUL.Text.ToUpper();
            else
                str = label_ssAPPINFUL.Text.ToLower();
            if (label_ssAPPINFUL.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssAPPINFUL, str});
            }
            else
                SetLabelText(ref label_ssAPPINFUL, str);

           // MODE0 bits 11 to 29 are skipped. Bit 30 has mask 0x40000000.
           b = GetBit(SSS._MODE0, 30);
            if (b == true)
                str = label_ssProgramDbg.Text.ToUpper();
            else
                str = label_ssProgramDbg.Text.ToLower();
            if (label_ssProgramDbg.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramDbg, str});
            }
            else
                SetLabelText(ref label_ssProgramDbg, str);

            // MODE0 bit 31 has mask 0x80000000. Because GetBit shifts without sign, MODE0 =
            // 0xC0000000 turns ssProgramDbg and this label upper case.
            b = GetBit(SSS._MODE0, 31);
            if (b == true)
                str = label_ssProgramGoto.Text.ToUpper();
            else
                str = label_ssProgramGoto.Text.ToLower();
            if (label_ssProgramGoto.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramGoto, str});
            }
            else
                SetLabelText(ref label_ssProgramGoto, str);

            // MODE1
            b = GetBit(SSS._MODE1, 0);
            // MODE1 bit 0 has mask 0x00000001. Unlike MODE0, every MODE1 bit from here to bit 31
            // has a label.
            if (b == true)
                str = label_ssStartDevOp.Text.ToUpper();
            else
                str = label_ssStartDevOp.Text.ToLower();
            if (label_ssStartDevOp.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssStartDevOp, str});
            }
            else
                SetLabelText(ref label_ssStartDevOp, str);

            // MODE1 bit 1 has mask 0x00000002 and starts the six erase bits, 1 to 6. MODE1 =
            // 0x0000007E turns all six Erasing labels and none of the others upper case.
            b = GetBit(SSS._MODE1, 1);
            if (b == true)
                str = label_ssErasingProgram.Text.ToUpper();
            else
                str = label_ssErasingProgram.Text.ToLower();
            if (label_ssErasingProgram.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingProgram, str});
            }
            else
                SetLabelText(ref label_ssErasingProgram, str);

            // MODE1 bit 2 has mask 0x00000004.
            b = GetBit(SSS._MODE1, 2);
            if (b == true)
                str = label_ssErasingDataEE.Text.ToUpper();
            else
                str = label_ssErasingDataEE.Text.ToLower();
            if (label_ssErasingDataEE.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingDataEE, str});
            }
            else
                SetLabelText(ref label_ssErasingDataEE, str);

            // MODE1 bit 3 has mask 0x00000008.
            b = GetBit(SSS._MODE1, 3);
            if (b == true)
                str = label_ssErasingCfgs.Text.ToUpper();
            else
                str = label_ssErasingCfgs.Text.ToLower();
            if (label_ssErasingCfgs.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingCfgs, str});
            }
            else
                SetLabelText(ref label_ssErasingCfgs, str);

            // MODE1 bit 4 has mask 0x00000010.
            b = GetBit(SSS._MODE1, 4);
            if (b == true)
                str = label_ssErasingIds.Text.ToUpper();
            else
                str = label_ssErasingIds.Text.ToLower();
            if (label_ssErasingIds.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingIds, str});
            }
            else
                SetLabelText(ref label_ssErasingIds, str);

            // MODE1 bit 5 has mask 0x00000020.
            b = GetBit(SSS._MODE1, 5);
            if (b == true)
                str = label_ssErasingTest.Text.ToUpper();
            else
                str = label_ssErasingTest.Text.ToLower();
            if (label_ssErasingTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingTest, str});
            }
            else
                SetLabelText(ref label_ssErasingTest, str);

            // MODE1 bit 6 has mask 0x00000040 and is the last erase bit.
            b = GetBit(SSS._MODE1, 6);
            if (b == true)
                str = label_ssErasingPgmExec.Text.ToUpper();
            else
                str = label_ssErasingPgmExec.Text.ToLower();
            if (label_ssErasingPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssErasingPgmExec, str});
            }
            else
                SetLabelText(ref label_ssErasingPgmExec, str);

            // MODE1 bit 7 has mask 0x00000080 and starts the blank bits, 7 to 12. MODE1 =
            // 0x00001F80 turns all six Blank labels upper case.
            b = GetBit(SSS._MODE1, 7);
            if (b == true)
                str = label_ssBlankProgram.Text.ToUpper();
            else
                str = label_ssBlankProgram.Text.ToLower();
            if (label_ssBlankProgram.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankProgram, str});
            }
            else
                SetLabelText(ref label_ssBlankProgram, str);

            // MODE1 bit 8 has mask 0x00000100.
            b = GetBit(SSS._MODE1, 8);
            if (b == true)
                str = label_ssBlankDataEE.Text.ToUpper();
            else
                str = label_ssBlankDataEE.Text.ToLower();
            if (label_ssBlankDataEE.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankDataEE, str});
            }
            else
                SetLabelText(ref label_ssBlankDataEE, str);

            // MODE1 bit 9 has mask 0x00000200.
            b = GetBit(SSS._MODE1, 9);
            if (b == true)
                str = label_ssBlankCfgs.Text.ToUpper();
            else
                str = label_ssBlankCfgs.Text.ToLower();
            if (label_ssBlankCfgs.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankCfgs, str});
            }
            else
                SetLabelText(ref label_ssBlankCfgs, str);

            // MODE1 bit 10 has mask 0x00000400.
            b = GetBit(SSS._MODE1, 10);
            if (b == true)
                str = label_ssBlankIds.Text.ToUpper();
            else
                str = label_ssBlankIds.Text.ToLower();
            if (label_ssBlankIds.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankIds, str});
            }
            else
                SetLabelText(ref label_ssBlankIds, str);

            // MODE1 bit 11 has mask 0x00000800.
            b = GetBit(SSS._MODE1, 11);
            if (b == true)
                str = label_ssBlankTest.Text.ToUpper();
            else
                str = label_ssBlankTest.Text.ToLower();
            if (label_ssBlankTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankTest, str});
            }
            else
                SetLabelText(ref label_ssBlankTest, str);

            // MODE1 bit 12 has mask 0x00001000 and is the last blank bit.
            b = GetBit(SSS._MODE1, 12);
            if (b == true)
                str = label_ssBlankPgmExec.Text.ToUpper();
            else
                str = label_ssBlankPgmExec.Text.ToLower();
            if (label_ssBlankPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssBlankPgmExec, str});
            }
            else
                SetLabelText(ref label_ssBlankPgmExec, str);

            // MODE1 bit 13 has mask 0x00002000 and starts the program bits, 13 to 18. MODE1 =
            // 0x0007E000 turns ssProgramProgram through ssProgramPgmExec upper case.
            b = GetBit(SSS._MODE1, 13);
            if (b == true)
                str = label_ssProgramProgram.Text.ToUpper();
            else
                str = label_ssProgramProgram.Text.ToLower();
            if (label_ssProgramProgram.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramProgram, str});
            }
            else
                SetLabelText(ref label_ssProgramProgram, str);

            // MODE1 bit 14 has mask 0x00004000.
            b = GetBit(SSS._MODE1, 14);
            if (b == true)
                str = label_ssProgramDataEE.Text.ToUpper();
            else
                str = label_ssProgramDataEE.Text.ToLower();
            if (label_ssProgramDataEE.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramDataEE, str});
            }
            else
                SetLabelText(ref label_ssProgramDataEE, str);

            // MODE1 bit 15 has mask 0x00008000. Its label sits in the lower half of the group,
            // below the MODE0 labels, although its bit follows ssProgramDataEE's.
            b = GetBit(SSS._MODE1, 15);
            if (b == true)
                str = label_ssProgramCfgs.Text.ToUpper();
            else
                str = label_ssProgramCfgs.Text.ToLower();
            if (label_ssProgramCfgs.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramCfgs, str});
            }
            else
                SetLabelText(ref label_ssProgramCfgs, str);

            // MODE1 bit 16 has mask 0x00010000.
            b = GetBit(SSS._MODE1, 16);
            if (b == true)
                str = label_ssProgramIds.Text.ToUpper();
            else
                str = label_ssProgramIds.Text.ToLower();
            if (label_ssProgramIds.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramIds, str});
            }
            else
                SetLabelText(ref label_ssProgramIds, str);

            // MODE1 bit 17 has mask 0x00020000.
            b = GetBit(SSS._MODE1, 17);
            if (b == true)
                str = label_ssProgramTest.Text.ToUpper();
            else
                str = label_ssProgramTest.Text.ToLower();
            if (label_ssProgramTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramTest, str});
            }
            else
                SetLabelText(ref label_ssProgramTest, str);

            // MODE1 bit 18 has mask 0x00040000 and is the last program bit.
            b = GetBit(SSS._MODE1, 18);
            if (b == true)
                str = label_ssProgramPgmExec.Text.ToUpper();
            else
                str = label_ssProgramPgmExec.Text.ToLower();
            if (label_ssProgramPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssProgramPgmExec, str});
            }
            else
                SetLabelText(ref label_ssProgramPgmExec, str);

            // MODE1 bit 19 has mask 0x00080000 and starts the verify bits, 19 to 24. MODE1 =
            // 0x01F80000 turns all six Verify labels upper case.
            b = GetBit(SSS._MODE1, 19);
            if (b == true)
                str = label_ssVerifyProgram.Text.ToUpper();
            else
                str = label_ssVerifyProgram.Text.ToLower();
            if (label_ssVerifyProgram.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyProgram, str});
            }
            else
                SetLabelText(ref label_ssVerifyProgram, str);

            // MODE1 bit 20 has mask 0x00100000.
            b = GetBit(SSS._MODE1, 20);
            if (b == true)
                str = label_ssVerifyDataEE.Text.ToUpper();
            else
                str = label_ssVerifyDataEE.Text.ToLower();
            if (label_ssVerifyDataEE.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyDataEE, str});
            }
            else
                SetLabelText(ref label_ssVerifyDataEE, str);

            // MODE1 bit 21 has mask 0x00200000.
            b = GetBit(SSS._MODE1, 21);
            if (b == true)
                str = label_ssVerifyCfgs.Text.ToUpper();
            else
                str = label_ssVerifyCfgs.Text.ToLower();
            if (label_ssVerifyCfgs.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyCfgs, str});
            }
            else
                SetLabelText(ref label_ssVerifyCfgs, str);

            // MODE1 bit 22 has mask 0x00400000.
            b = GetBit(SSS._MODE1, 22);
            if (b == true)
                str = label_ssVerifyIds.Text.ToUpper();
            else
                str = label_ssVerifyIds.Text.ToLower();
            if (label_ssVerifyIds.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyIds, str});
            }
            else
                SetLabelText(ref label_ssVerifyIds, str);

            // MODE1 bit 23 has mask 0x00800000.
            b = GetBit(SSS._MODE1, 23);
            if (b == true)
                str = label_ssVerifyTest.Text.ToUpper();
            else
                str = label_ssVerifyTest.Text.ToLower();
            if (label_ssVerifyTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyTest, str});
            }
            else
                SetLabelText(ref label_ssVerifyTest, str);

            // MODE1 bit 24 has mask 0x01000000 and is the last verify bit.
            b = GetBit(SSS._MODE1, 24);
            if (b == true)
                str = label_ssVerifyPgmExec.Text.ToUpper();
            else
                str = label_ssVerifyPgmExec.Text.ToLower();
            if (label_ssVerifyPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssVerifyPgmExec, str});
            }
            else
                SetLabelText(ref label_ssVerifyPgmExec, str);

            // MODE1 bit 25 has mask 0x02000000 and starts the read bits, 25 to 30. MODE1 =
            // 0x7E000000 turns all six Read labels upper case.
            b = GetBit(SSS._MODE1, 25);
            if (b == true)
                str = label_ssReadProgram.Text.ToUpper();
            else
                str = label_ssReadProgram.Text.ToLower();
            if (label_ssReadProgram.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadProgram, str});
            }
            else
                SetLabelText(ref label_ssReadProgram, str);

            // MODE1 bit 26 has mask 0x04000000.
            b = GetBit(SSS._MODE1, 26);
            if (b == true)
                str = label_ssReadDataEE.Text.ToUpper();
            else
                str = label_ssReadDataEE.Text.ToLower();
            if (label_ssReadDataEE.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadDataEE, str});
            }
            else
                SetLabelText(ref label_ssReadDataEE, str);

            // MODE1 bit 27 has mask 0x08000000.
            b = GetBit(SSS._MODE1, 27);
            if (b == true)
                str = label_ssReadCfgs.Text.ToUpper();
            else
                str = label_ssReadCfgs.Text.ToLower();
            if (label_ssReadCfgs.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadCfgs, str});
            }
            else
                SetLabelText(ref label_ssReadCfgs, str);

            // MODE1 bit 28 has mask 0x10000000.
            b = GetBit(SSS._MODE1, 28);
            if (b == true)
                str = label_ssReadIds.Text.ToUpper();
            else
                str = label_ssReadIds.Text.ToLower();
            if (label_ssReadIds.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadIds, str});
            }
            else
                SetLabelText(ref label_ssReadIds, str);

            // MODE1 bit 29 has mask 0x20000000.
            b = GetBit(SSS._MODE1, 29);
            if (b == true)
                str = label_ssReadTest.Text.ToUpper();
            else
                str = label_ssReadTest.Text.ToLower();
            if (label_ssReadTest.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadTest, str});
            }
            else
                SetLabelText(ref label_ssReadTest, str);

            // MODE1 bit 30 has mask 0x40000000 and is the last read bit.
            b = GetBit(SSS._MODE1, 30);
            if (b == true)
                str = label_ssReadPgmExec.Text.ToUpper();
            else
                str = label_ssReadPgmExec.Text.ToLower();
            if (label_ssReadPgmExec.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssReadPgmExec, str});
            }
            else
                SetLabelText(ref label_ssReadPgmExec, str);

            // MODE1 bit 31 has mask 0x80000000. A MODE1 value of 80000000 in the Raw group shows
            // only ssCompDevOp in upper case in this group's MODE1 labels.
            b = GetBit(SSS._MODE1, 31);
            if (b == true)
                str = label_ssCompDevOp.Text.ToUpper();
            else
                str = label_ssCompDevOp.Text.ToLower();
            if (label_ssCompDevOp.InvokeRequired)
            {
                var method_call = new LabelTextCallback(SetLabelText);
                Invoke(method_call, new object[] {label_ssCompDevOp, str});
            }
            else
                SetLabelText(ref label_ssCompDevOp, str);
        }

        /// <summary>
        /// Returns whether bit BitNumber of Value is 1, counting 0 as the least significant bit, by
        /// shifting that bit down to position 0 and masking it. Value is a copy, so the caller's
        /// status field is unchanged. Example: for 0x00000204, bit 9 gives 0x204 &gt;&gt; 9 = 0x1,
        /// so true; bit 3 gives 0x40, whose low bit is 0, so false. Shift counts on a UInt32 are
        /// taken modulo 32, so a BitNumber of 32 would test bit 0 again; the handlers pass only 0
        /// to 31.
        /// </summary>
        private bool GetBit(UInt32 Value, int BitNumber)
        {
            // Because Value is unsigned, zeros enter from the left, so no sign bits are copied
            // down even for bit 31.
            Value >>= BitNumber;
            // The higher bits shift down along with the wanted bit. Masking with 0x01 discards
            // them, so only the tested bit decides the result.
            if ((Value & 0x01) > 0)
                return true;
            else
                return false;
        }

        #endregion

        /// <summary>
        /// Removing the handler while the form is closing means later raises of StatusUpdated no
        /// longer reach this form or try to write to labels that are about to be disposed.
        /// </summary>
        private void FormSSS_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.PK3.StatusUpdated -= PK3_StatusUpdated;
        }

        /// <summary>
        /// FormClosed fires only after the close has actually happened, so the OpenForms.SSS slot
        /// is cleared only once this instance is no longer open.
        /// </summary>
        private void FormSSS_FormClosed(object sender, FormClosedEventArgs e)
        {
            OpenForms.SSS = null;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// This is the signature SetLabelText matches, so that Invoke can carry the label and the
        /// text to the UI thread. Invoke takes its arguments as an object array, so the ref
        /// parameter is filled from that array's first element rather than from the label field
        /// itself.
        /// </summary>
        private delegate void LabelTextCallback(ref Label label, string text);

        #endregion
    }
}
