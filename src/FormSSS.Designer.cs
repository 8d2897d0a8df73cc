namespace Norvador.PICkit3
{
    partial class FormSSS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label0_SSS_CMD = new System.Windows.Forms.Label();
            this.label0_SSS_VER = new System.Windows.Forms.Label();
            this.label0_SSS_MAJOR = new System.Windows.Forms.Label();
            this.label0_SSS_INIT0 = new System.Windows.Forms.Label();
            this.label0_SSS_INIT1 = new System.Windows.Forms.Label();
            this.label0_SSS_WARN0 = new System.Windows.Forms.Label();
            this.label0_SSS_WARN1 = new System.Windows.Forms.Label();
            this.label0_SSS_MODE0 = new System.Windows.Forms.Label();
            this.label0_SSS_MODE1 = new System.Windows.Forms.Label();
            this.label_SSS_CMD = new System.Windows.Forms.Label();
            this.label_SSS_MAJOR = new System.Windows.Forms.Label();
            this.label_SSS_VER = new System.Windows.Forms.Label();
            this.label_SSS_INIT0 = new System.Windows.Forms.Label();
            this.label_SSS_INIT1 = new System.Windows.Forms.Label();
            this.label_SSS_WARN0 = new System.Windows.Forms.Label();
            this.label_SSS_WARN1 = new System.Windows.Forms.Label();
            this.label_SSS_MODE0 = new System.Windows.Forms.Label();
            this.label_SSS_MODE1 = new System.Windows.Forms.Label();
            this.label_ssMAJInvalid = new System.Windows.Forms.Label();
            this.label_ssMAJInitPass = new System.Windows.Forms.Label();
            this.label_ssMAJTGTPgmReady = new System.Windows.Forms.Label();
            this.label_ssMAJTGTDbgReady = new System.Windows.Forms.Label();
            this.label_ssMAJExtnIRQ = new System.Windows.Forms.Label();
            this.label_ssMAJRun = new System.Windows.Forms.Label();
            this.label_ssMAJDevOp = new System.Windows.Forms.Label();
            this.label_ssMAJHWError = new System.Windows.Forms.Label();
            this.label_ssMAJFWError = new System.Windows.Forms.Label();
            this.label_ssInit = new System.Windows.Forms.Label();
            this.label_ssNOTDEFINED1 = new System.Windows.Forms.Label();
            this.label_ss17_5Fail = new System.Windows.Forms.Label();
            this.label_ssMemFail = new System.Windows.Forms.Label();
            this.label_ssFPGAFail = new System.Windows.Forms.Label();
            this.label_ssNOTDEFINED2 = new System.Windows.Forms.Label();
            this.label_ssAPNotFound = new System.Windows.Forms.Label();
            this.label_ssAPOld = new System.Windows.Forms.Label();
            this.label_ssFailDrvrBoard = new System.Windows.Forms.Label();
            this.label_ssClockSwitch = new System.Windows.Forms.Label();
            this.label_ssFailTrigger = new System.Windows.Forms.Label();
            this.label_ssDACFail = new System.Windows.Forms.Label();
            this.label_ssDrvrSerFail = new System.Windows.Forms.Label();
            this.label_ssMainSerialFail = new System.Windows.Forms.Label();
            this.label_ssFPGAOld = new System.Windows.Forms.Label();
            this.label_ssRSOld = new System.Windows.Forms.Label();
            this.label_ssPowerChanged = new System.Windows.Forms.Label();
            this.label_ssTargetHeldReset = new System.Windows.Forms.Label();
            this.label_ssTargetResync = new System.Windows.Forms.Label();
            this.label_ssTargetWrong = new System.Windows.Forms.Label();
            this.label_ssTargetConnected = new System.Windows.Forms.Label();
            this.label_ssTargetVdd = new System.Windows.Forms.Label();
            this.label_ssBadCmd = new System.Windows.Forms.Label();
            this.label_ssAlgBootloader = new System.Windows.Forms.Label();
            this.label_ssAdditionTest = new System.Windows.Forms.Label();
            this.label_ssDPRAMTestFail = new System.Windows.Forms.Label();
            this.label_ssSelfTestBoard = new System.Windows.Forms.Label();
            this.label_ssNoDbgComm = new System.Windows.Forms.Label();
            this.label_ssDrvrIOExpander = new System.Windows.Forms.Label();
            this.label_ssIOTestFailed = new System.Windows.Forms.Label();
            this.label_ssFailDrvrBoardHWRev = new System.Windows.Forms.Label();
            this.label_ssFailHWRev = new System.Windows.Forms.Label();
            this.label_ssTriggerAssert = new System.Windows.Forms.Label();
            this.label_ssAbortReceived = new System.Windows.Forms.Label();
            this.label_ssNoDebugExec = new System.Windows.Forms.Label();
            this.label_ssNoProgramExec = new System.Windows.Forms.Label();
            this.label_ssMemObjectCorrupt = new System.Windows.Forms.Label();
            this.label_ssNoMemObject = new System.Windows.Forms.Label();
            this.label_ssVDDOvercurrent = new System.Windows.Forms.Label();
            this.label_ssUserPushButton1 = new System.Windows.Forms.Label();
            this.label_ssUserPushButton0 = new System.Windows.Forms.Label();
            this.label_ssSelfTestPass = new System.Windows.Forms.Label();
            this.label_ssDMATest = new System.Windows.Forms.Label();
            this.label_ssResetReceived = new System.Windows.Forms.Label();
            this.label_ssNoDDS = new System.Windows.Forms.Label();
            this.label_ssVPPOvercurrent = new System.Windows.Forms.Label();
            this.label_ssCLKDATAOvrCurrent = new System.Windows.Forms.Label();
            this.label_ssVDDNotSetable = new System.Windows.Forms.Label();
            this.label_ssVPPNotSetable = new System.Windows.Forms.Label();
            this.label_ssAPPINFUL = new System.Windows.Forms.Label();
            this.label_ssUsingPgmExec = new System.Windows.Forms.Label();
            this.label_ssRun = new System.Windows.Forms.Label();
            this.label_ssHalted = new System.Windows.Forms.Label();
            this.label_ssDbgMode = new System.Windows.Forms.Label();
            this.label_ssEnteringDbg = new System.Windows.Forms.Label();
            this.label_ssProcessCmd = new System.Windows.Forms.Label();
            this.label_ssUnknownExecption = new System.Windows.Forms.Label();
            this.label_ssProgramDbg = new System.Windows.Forms.Label();
            this.label_ssErasingPgmExec = new System.Windows.Forms.Label();
            this.label_ssErasingTest = new System.Windows.Forms.Label();
            this.label_ssErasingIds = new System.Windows.Forms.Label();
            this.label_ssErasingCfgs = new System.Windows.Forms.Label();
            this.label_ssErasingDataEE = new System.Windows.Forms.Label();
            this.label_ssErasingProgram = new System.Windows.Forms.Label();
            this.label_ssStartDevOp = new System.Windows.Forms.Label();
            this.label_ssProgramGoto = new System.Windows.Forms.Label();
            this.label_ssProgramDataEE = new System.Windows.Forms.Label();
            this.label_ssProgramProgram = new System.Windows.Forms.Label();
            this.label_ssBlankPgmExec = new System.Windows.Forms.Label();
            this.label_ssBlankTest = new System.Windows.Forms.Label();
            this.label_ssBlankIds = new System.Windows.Forms.Label();
            this.label_ssBlankCfgs = new System.Windows.Forms.Label();
            this.label_ssBlankDataEE = new System.Windows.Forms.Label();
            this.label_ssBlankProgram = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_ssCompDevOp = new System.Windows.Forms.Label();
            this.label_ssReadPgmExec = new System.Windows.Forms.Label();
            this.label_ssReadTest = new System.Windows.Forms.Label();
            this.label_ssReadIds = new System.Windows.Forms.Label();
            this.label_ssReadCfgs = new System.Windows.Forms.Label();
            this.label_ssReadDataEE = new System.Windows.Forms.Label();
            this.label_ssReadProgram = new System.Windows.Forms.Label();
            this.label_ssVerifyPgmExec = new System.Windows.Forms.Label();
            this.label_ssVerifyTest = new System.Windows.Forms.Label();
            this.label_ssVerifyIds = new System.Windows.Forms.Label();
            this.label_ssVerifyCfgs = new System.Windows.Forms.Label();
            this.label_ssVerifyDataEE = new System.Windows.Forms.Label();
            this.label_ssVerifyProgram = new System.Windows.Forms.Label();
            this.label_ssProgramPgmExec = new System.Windows.Forms.Label();
            this.label_ssProgramTest = new System.Windows.Forms.Label();
            this.label_ssProgramIds = new System.Windows.Forms.Label();
            this.label_ssProgramCfgs = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label0_SSS_CMD
            // 
            this.label0_SSS_CMD.AutoSize = true;
            this.label0_SSS_CMD.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_CMD.Location = new System.Drawing.Point(6, 16);
            this.label0_SSS_CMD.Name = "label0_SSS_CMD";
            this.label0_SSS_CMD.Size = new System.Drawing.Size(56, 14);
            this.label0_SSS_CMD.TabIndex = 0;
            this.label0_SSS_CMD.Text = "SSS_CMD";
            // 
            // label0_SSS_VER
            // 
            this.label0_SSS_VER.AutoSize = true;
            this.label0_SSS_VER.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_VER.Location = new System.Drawing.Point(6, 30);
            this.label0_SSS_VER.Name = "label0_SSS_VER";
            this.label0_SSS_VER.Size = new System.Drawing.Size(56, 14);
            this.label0_SSS_VER.TabIndex = 1;
            this.label0_SSS_VER.Text = "SSS_VER";
            // 
            // label0_SSS_MAJOR
            // 
            this.label0_SSS_MAJOR.AutoSize = true;
            this.label0_SSS_MAJOR.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_MAJOR.Location = new System.Drawing.Point(6, 44);
            this.label0_SSS_MAJOR.Name = "label0_SSS_MAJOR";
            this.label0_SSS_MAJOR.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_MAJOR.TabIndex = 2;
            this.label0_SSS_MAJOR.Text = "SSS_MAJOR";
            // 
            // label0_SSS_INIT0
            // 
            this.label0_SSS_INIT0.AutoSize = true;
            this.label0_SSS_INIT0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_INIT0.Location = new System.Drawing.Point(6, 58);
            this.label0_SSS_INIT0.Name = "label0_SSS_INIT0";
            this.label0_SSS_INIT0.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_INIT0.TabIndex = 3;
            this.label0_SSS_INIT0.Text = "SSS_INIT0";
            // 
            // label0_SSS_INIT1
            // 
            this.label0_SSS_INIT1.AutoSize = true;
            this.label0_SSS_INIT1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_INIT1.Location = new System.Drawing.Point(6, 72);
            this.label0_SSS_INIT1.Name = "label0_SSS_INIT1";
            this.label0_SSS_INIT1.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_INIT1.TabIndex = 4;
            this.label0_SSS_INIT1.Text = "SSS_INIT1";
            // 
            // label0_SSS_WARN0
            // 
            this.label0_SSS_WARN0.AutoSize = true;
            this.label0_SSS_WARN0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_WARN0.Location = new System.Drawing.Point(6, 86);
            this.label0_SSS_WARN0.Name = "label0_SSS_WARN0";
            this.label0_SSS_WARN0.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_WARN0.TabIndex = 5;
            this.label0_SSS_WARN0.Text = "SSS_WARN0";
            // 
            // label0_SSS_WARN1
            // 
            this.label0_SSS_WARN1.AutoSize = true;
            this.label0_SSS_WARN1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_WARN1.Location = new System.Drawing.Point(6, 100);
            this.label0_SSS_WARN1.Name = "label0_SSS_WARN1";
            this.label0_SSS_WARN1.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_WARN1.TabIndex = 6;
            this.label0_SSS_WARN1.Text = "SSS_WARN1";
            // 
            // label0_SSS_MODE0
            // 
            this.label0_SSS_MODE0.AutoSize = true;
            this.label0_SSS_MODE0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_MODE0.Location = new System.Drawing.Point(6, 114);
            this.label0_SSS_MODE0.Name = "label0_SSS_MODE0";
            this.label0_SSS_MODE0.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_MODE0.TabIndex = 7;
            this.label0_SSS_MODE0.Text = "SSS_MODE0";
            // 
            // label0_SSS_MODE1
            // 
            this.label0_SSS_MODE1.AutoSize = true;
            this.label0_SSS_MODE1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0_SSS_MODE1.Location = new System.Drawing.Point(6, 128);
            this.label0_SSS_MODE1.Name = "label0_SSS_MODE1";
            this.label0_SSS_MODE1.Size = new System.Drawing.Size(70, 14);
            this.label0_SSS_MODE1.TabIndex = 8;
            this.label0_SSS_MODE1.Text = "SSS_MODE1";
            // 
            // label_SSS_CMD
            // 
            this.label_SSS_CMD.AutoSize = true;
            this.label_SSS_CMD.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_CMD.Location = new System.Drawing.Point(82, 16);
            this.label_SSS_CMD.Name = "label_SSS_CMD";
            this.label_SSS_CMD.Size = new System.Drawing.Size(35, 14);
            this.label_SSS_CMD.TabIndex = 17;
            this.label_SSS_CMD.Text = "0000";
            // 
            // label_SSS_MAJOR
            // 
            this.label_SSS_MAJOR.AutoSize = true;
            this.label_SSS_MAJOR.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_MAJOR.Location = new System.Drawing.Point(82, 44);
            this.label_SSS_MAJOR.Name = "label_SSS_MAJOR";
            this.label_SSS_MAJOR.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_MAJOR.TabIndex = 16;
            this.label_SSS_MAJOR.Text = "00000000";
            // 
            // label_SSS_VER
            // 
            this.label_SSS_VER.AutoSize = true;
            this.label_SSS_VER.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_VER.Location = new System.Drawing.Point(82, 30);
            this.label_SSS_VER.Name = "label_SSS_VER";
            this.label_SSS_VER.Size = new System.Drawing.Size(35, 14);
            this.label_SSS_VER.TabIndex = 15;
            this.label_SSS_VER.Text = "0000";
            // 
            // label_SSS_INIT0
            // 
            this.label_SSS_INIT0.AutoSize = true;
            this.label_SSS_INIT0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_INIT0.Location = new System.Drawing.Point(82, 58);
            this.label_SSS_INIT0.Name = "label_SSS_INIT0";
            this.label_SSS_INIT0.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_INIT0.TabIndex = 14;
            this.label_SSS_INIT0.Text = "00000000";
            // 
            // label_SSS_INIT1
            // 
            this.label_SSS_INIT1.AutoSize = true;
            this.label_SSS_INIT1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_INIT1.Location = new System.Drawing.Point(82, 72);
            this.label_SSS_INIT1.Name = "label_SSS_INIT1";
            this.label_SSS_INIT1.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_INIT1.TabIndex = 13;
            this.label_SSS_INIT1.Text = "00000000";
            // 
            // label_SSS_WARN0
            // 
            this.label_SSS_WARN0.AutoSize = true;
            this.label_SSS_WARN0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_WARN0.Location = new System.Drawing.Point(82, 86);
            this.label_SSS_WARN0.Name = "label_SSS_WARN0";
            this.label_SSS_WARN0.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_WARN0.TabIndex = 12;
            this.label_SSS_WARN0.Text = "00000000";
            // 
            // label_SSS_WARN1
            // 
            this.label_SSS_WARN1.AutoSize = true;
            this.label_SSS_WARN1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_WARN1.Location = new System.Drawing.Point(82, 100);
            this.label_SSS_WARN1.Name = "label_SSS_WARN1";
            this.label_SSS_WARN1.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_WARN1.TabIndex = 11;
            this.label_SSS_WARN1.Text = "00000000";
            // 
            // label_SSS_MODE0
            // 
            this.label_SSS_MODE0.AutoSize = true;
            this.label_SSS_MODE0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_MODE0.Location = new System.Drawing.Point(82, 114);
            this.label_SSS_MODE0.Name = "label_SSS_MODE0";
            this.label_SSS_MODE0.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_MODE0.TabIndex = 10;
            this.label_SSS_MODE0.Text = "00000000";
            // 
            // label_SSS_MODE1
            // 
            this.label_SSS_MODE1.AutoSize = true;
            this.label_SSS_MODE1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSS_MODE1.Location = new System.Drawing.Point(82, 128);
            this.label_SSS_MODE1.Name = "label_SSS_MODE1";
            this.label_SSS_MODE1.Size = new System.Drawing.Size(63, 14);
            this.label_SSS_MODE1.TabIndex = 9;
            this.label_SSS_MODE1.Text = "00000000";
            // 
            // label_ssMAJInvalid
            // 
            this.label_ssMAJInvalid.AutoSize = true;
            this.label_ssMAJInvalid.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJInvalid.Location = new System.Drawing.Point(6, 16);
            this.label_ssMAJInvalid.Name = "label_ssMAJInvalid";
            this.label_ssMAJInvalid.Size = new System.Drawing.Size(91, 14);
            this.label_ssMAJInvalid.TabIndex = 18;
            this.label_ssMAJInvalid.Text = "ssMAJInvalid";
            // 
            // label_ssMAJInitPass
            // 
            this.label_ssMAJInitPass.AutoSize = true;
            this.label_ssMAJInitPass.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJInitPass.Location = new System.Drawing.Point(6, 30);
            this.label_ssMAJInitPass.Name = "label_ssMAJInitPass";
            this.label_ssMAJInitPass.Size = new System.Drawing.Size(98, 14);
            this.label_ssMAJInitPass.TabIndex = 19;
            this.label_ssMAJInitPass.Text = "ssMAJInitPass";
            // 
            // label_ssMAJTGTPgmReady
            // 
            this.label_ssMAJTGTPgmReady.AutoSize = true;
            this.label_ssMAJTGTPgmReady.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJTGTPgmReady.Location = new System.Drawing.Point(6, 44);
            this.label_ssMAJTGTPgmReady.Name = "label_ssMAJTGTPgmReady";
            this.label_ssMAJTGTPgmReady.Size = new System.Drawing.Size(119, 14);
            this.label_ssMAJTGTPgmReady.TabIndex = 20;
            this.label_ssMAJTGTPgmReady.Text = "ssMAJTGTPgmReady";
            // 
            // label_ssMAJTGTDbgReady
            // 
            this.label_ssMAJTGTDbgReady.AutoSize = true;
            this.label_ssMAJTGTDbgReady.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJTGTDbgReady.Location = new System.Drawing.Point(6, 58);
            this.label_ssMAJTGTDbgReady.Name = "label_ssMAJTGTDbgReady";
            this.label_ssMAJTGTDbgReady.Size = new System.Drawing.Size(119, 14);
            this.label_ssMAJTGTDbgReady.TabIndex = 21;
            this.label_ssMAJTGTDbgReady.Text = "ssMAJTGTDbgReady";
            // 
            // label_ssMAJExtnIRQ
            // 
            this.label_ssMAJExtnIRQ.AutoSize = true;
            this.label_ssMAJExtnIRQ.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJExtnIRQ.Location = new System.Drawing.Point(6, 72);
            this.label_ssMAJExtnIRQ.Name = "label_ssMAJExtnIRQ";
            this.label_ssMAJExtnIRQ.Size = new System.Drawing.Size(91, 14);
            this.label_ssMAJExtnIRQ.TabIndex = 22;
            this.label_ssMAJExtnIRQ.Text = "ssMAJExtnIRQ";
            // 
            // label_ssMAJRun
            // 
            this.label_ssMAJRun.AutoSize = true;
            this.label_ssMAJRun.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJRun.Location = new System.Drawing.Point(6, 86);
            this.label_ssMAJRun.Name = "label_ssMAJRun";
            this.label_ssMAJRun.Size = new System.Drawing.Size(63, 14);
            this.label_ssMAJRun.TabIndex = 23;
            this.label_ssMAJRun.Text = "ssMAJRun";
            // 
            // label_ssMAJDevOp
            // 
            this.label_ssMAJDevOp.AutoSize = true;
            this.label_ssMAJDevOp.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJDevOp.Location = new System.Drawing.Point(6, 100);
            this.label_ssMAJDevOp.Name = "label_ssMAJDevOp";
            this.label_ssMAJDevOp.Size = new System.Drawing.Size(77, 14);
            this.label_ssMAJDevOp.TabIndex = 24;
            this.label_ssMAJDevOp.Text = "ssMAJDevOp";
            // 
            // label_ssMAJHWError
            // 
            this.label_ssMAJHWError.AutoSize = true;
            this.label_ssMAJHWError.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJHWError.Location = new System.Drawing.Point(6, 114);
            this.label_ssMAJHWError.Name = "label_ssMAJHWError";
            this.label_ssMAJHWError.Size = new System.Drawing.Size(91, 14);
            this.label_ssMAJHWError.TabIndex = 25;
            this.label_ssMAJHWError.Text = "ssMAJHWError";
            // 
            // label_ssMAJFWError
            // 
            this.label_ssMAJFWError.AutoSize = true;
            this.label_ssMAJFWError.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMAJFWError.Location = new System.Drawing.Point(6, 128);
            this.label_ssMAJFWError.Name = "label_ssMAJFWError";
            this.label_ssMAJFWError.Size = new System.Drawing.Size(91, 14);
            this.label_ssMAJFWError.TabIndex = 26;
            this.label_ssMAJFWError.Text = "ssMAJFWError";
            // 
            // label_ssInit
            // 
            this.label_ssInit.AutoSize = true;
            this.label_ssInit.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssInit.Location = new System.Drawing.Point(6, 16);
            this.label_ssInit.Name = "label_ssInit";
            this.label_ssInit.Size = new System.Drawing.Size(49, 14);
            this.label_ssInit.TabIndex = 28;
            this.label_ssInit.Text = "ssInit";
            // 
            // label_ssNOTDEFINED1
            // 
            this.label_ssNOTDEFINED1.AutoSize = true;
            this.label_ssNOTDEFINED1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNOTDEFINED1.Location = new System.Drawing.Point(6, 30);
            this.label_ssNOTDEFINED1.Name = "label_ssNOTDEFINED1";
            this.label_ssNOTDEFINED1.Size = new System.Drawing.Size(98, 14);
            this.label_ssNOTDEFINED1.TabIndex = 29;
            this.label_ssNOTDEFINED1.Text = "ssNOTDEFINED1";
            // 
            // label_ss17_5Fail
            // 
            this.label_ss17_5Fail.AutoSize = true;
            this.label_ss17_5Fail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ss17_5Fail.Location = new System.Drawing.Point(6, 44);
            this.label_ss17_5Fail.Name = "label_ss17_5Fail";
            this.label_ss17_5Fail.Size = new System.Drawing.Size(77, 14);
            this.label_ss17_5Fail.TabIndex = 30;
            this.label_ss17_5Fail.Text = "ss17_5Fail";
            // 
            // label_ssMemFail
            // 
            this.label_ssMemFail.AutoSize = true;
            this.label_ssMemFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMemFail.Location = new System.Drawing.Point(6, 58);
            this.label_ssMemFail.Name = "label_ssMemFail";
            this.label_ssMemFail.Size = new System.Drawing.Size(70, 14);
            this.label_ssMemFail.TabIndex = 31;
            this.label_ssMemFail.Text = "ssMemFail";
            // 
            // label_ssFPGAFail
            // 
            this.label_ssFPGAFail.AutoSize = true;
            this.label_ssFPGAFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFPGAFail.Location = new System.Drawing.Point(6, 72);
            this.label_ssFPGAFail.Name = "label_ssFPGAFail";
            this.label_ssFPGAFail.Size = new System.Drawing.Size(77, 14);
            this.label_ssFPGAFail.TabIndex = 32;
            this.label_ssFPGAFail.Text = "ssFPGAFail";
            // 
            // label_ssNOTDEFINED2
            // 
            this.label_ssNOTDEFINED2.AutoSize = true;
            this.label_ssNOTDEFINED2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNOTDEFINED2.Location = new System.Drawing.Point(6, 86);
            this.label_ssNOTDEFINED2.Name = "label_ssNOTDEFINED2";
            this.label_ssNOTDEFINED2.Size = new System.Drawing.Size(98, 14);
            this.label_ssNOTDEFINED2.TabIndex = 33;
            this.label_ssNOTDEFINED2.Text = "ssNOTDEFINED2";
            // 
            // label_ssAPNotFound
            // 
            this.label_ssAPNotFound.AutoSize = true;
            this.label_ssAPNotFound.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAPNotFound.Location = new System.Drawing.Point(6, 100);
            this.label_ssAPNotFound.Name = "label_ssAPNotFound";
            this.label_ssAPNotFound.Size = new System.Drawing.Size(91, 14);
            this.label_ssAPNotFound.TabIndex = 34;
            this.label_ssAPNotFound.Text = "ssAPNotFound";
            // 
            // label_ssAPOld
            // 
            this.label_ssAPOld.AutoSize = true;
            this.label_ssAPOld.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAPOld.Location = new System.Drawing.Point(6, 114);
            this.label_ssAPOld.Name = "label_ssAPOld";
            this.label_ssAPOld.Size = new System.Drawing.Size(56, 14);
            this.label_ssAPOld.TabIndex = 35;
            this.label_ssAPOld.Text = "ssAPOld";
            // 
            // label_ssFailDrvrBoard
            // 
            this.label_ssFailDrvrBoard.AutoSize = true;
            this.label_ssFailDrvrBoard.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFailDrvrBoard.Location = new System.Drawing.Point(131, 114);
            this.label_ssFailDrvrBoard.Name = "label_ssFailDrvrBoard";
            this.label_ssFailDrvrBoard.Size = new System.Drawing.Size(112, 14);
            this.label_ssFailDrvrBoard.TabIndex = 43;
            this.label_ssFailDrvrBoard.Text = "ssFailDrvrBoard";
            // 
            // label_ssClockSwitch
            // 
            this.label_ssClockSwitch.AutoSize = true;
            this.label_ssClockSwitch.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssClockSwitch.Location = new System.Drawing.Point(131, 100);
            this.label_ssClockSwitch.Name = "label_ssClockSwitch";
            this.label_ssClockSwitch.Size = new System.Drawing.Size(98, 14);
            this.label_ssClockSwitch.TabIndex = 42;
            this.label_ssClockSwitch.Text = "ssClockSwitch";
            // 
            // label_ssFailTrigger
            // 
            this.label_ssFailTrigger.AutoSize = true;
            this.label_ssFailTrigger.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFailTrigger.Location = new System.Drawing.Point(131, 86);
            this.label_ssFailTrigger.Name = "label_ssFailTrigger";
            this.label_ssFailTrigger.Size = new System.Drawing.Size(98, 14);
            this.label_ssFailTrigger.TabIndex = 41;
            this.label_ssFailTrigger.Text = "ssFailTrigger";
            // 
            // label_ssDACFail
            // 
            this.label_ssDACFail.AutoSize = true;
            this.label_ssDACFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDACFail.Location = new System.Drawing.Point(131, 72);
            this.label_ssDACFail.Name = "label_ssDACFail";
            this.label_ssDACFail.Size = new System.Drawing.Size(70, 14);
            this.label_ssDACFail.TabIndex = 40;
            this.label_ssDACFail.Text = "ssDACFail";
            // 
            // label_ssDrvrSerFail
            // 
            this.label_ssDrvrSerFail.AutoSize = true;
            this.label_ssDrvrSerFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDrvrSerFail.Location = new System.Drawing.Point(131, 58);
            this.label_ssDrvrSerFail.Name = "label_ssDrvrSerFail";
            this.label_ssDrvrSerFail.Size = new System.Drawing.Size(98, 14);
            this.label_ssDrvrSerFail.TabIndex = 39;
            this.label_ssDrvrSerFail.Text = "ssDrvrSerFail";
            // 
            // label_ssMainSerialFail
            // 
            this.label_ssMainSerialFail.AutoSize = true;
            this.label_ssMainSerialFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMainSerialFail.Location = new System.Drawing.Point(131, 44);
            this.label_ssMainSerialFail.Name = "label_ssMainSerialFail";
            this.label_ssMainSerialFail.Size = new System.Drawing.Size(119, 14);
            this.label_ssMainSerialFail.TabIndex = 38;
            this.label_ssMainSerialFail.Text = "ssMainSerialFail";
            // 
            // label_ssFPGAOld
            // 
            this.label_ssFPGAOld.AutoSize = true;
            this.label_ssFPGAOld.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFPGAOld.Location = new System.Drawing.Point(131, 30);
            this.label_ssFPGAOld.Name = "label_ssFPGAOld";
            this.label_ssFPGAOld.Size = new System.Drawing.Size(70, 14);
            this.label_ssFPGAOld.TabIndex = 37;
            this.label_ssFPGAOld.Text = "ssFPGAOld";
            // 
            // label_ssRSOld
            // 
            this.label_ssRSOld.AutoSize = true;
            this.label_ssRSOld.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssRSOld.Location = new System.Drawing.Point(131, 16);
            this.label_ssRSOld.Name = "label_ssRSOld";
            this.label_ssRSOld.Size = new System.Drawing.Size(56, 14);
            this.label_ssRSOld.TabIndex = 36;
            this.label_ssRSOld.Text = "ssRSOld";
            // 
            // label_ssPowerChanged
            // 
            this.label_ssPowerChanged.AutoSize = true;
            this.label_ssPowerChanged.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssPowerChanged.Location = new System.Drawing.Point(6, 100);
            this.label_ssPowerChanged.Name = "label_ssPowerChanged";
            this.label_ssPowerChanged.Size = new System.Drawing.Size(105, 14);
            this.label_ssPowerChanged.TabIndex = 59;
            this.label_ssPowerChanged.Text = "ssPowerChanged";
            // 
            // label_ssTargetHeldReset
            // 
            this.label_ssTargetHeldReset.AutoSize = true;
            this.label_ssTargetHeldReset.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTargetHeldReset.Location = new System.Drawing.Point(6, 86);
            this.label_ssTargetHeldReset.Name = "label_ssTargetHeldReset";
            this.label_ssTargetHeldReset.Size = new System.Drawing.Size(126, 14);
            this.label_ssTargetHeldReset.TabIndex = 58;
            this.label_ssTargetHeldReset.Text = "ssTargetHeldReset";
            // 
            // label_ssTargetResync
            // 
            this.label_ssTargetResync.AutoSize = true;
            this.label_ssTargetResync.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTargetResync.Location = new System.Drawing.Point(6, 72);
            this.label_ssTargetResync.Name = "label_ssTargetResync";
            this.label_ssTargetResync.Size = new System.Drawing.Size(105, 14);
            this.label_ssTargetResync.TabIndex = 57;
            this.label_ssTargetResync.Text = "ssTargetResync";
            // 
            // label_ssTargetWrong
            // 
            this.label_ssTargetWrong.AutoSize = true;
            this.label_ssTargetWrong.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTargetWrong.Location = new System.Drawing.Point(6, 58);
            this.label_ssTargetWrong.Name = "label_ssTargetWrong";
            this.label_ssTargetWrong.Size = new System.Drawing.Size(98, 14);
            this.label_ssTargetWrong.TabIndex = 56;
            this.label_ssTargetWrong.Text = "ssTargetWrong";
            // 
            // label_ssTargetConnected
            // 
            this.label_ssTargetConnected.AutoSize = true;
            this.label_ssTargetConnected.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTargetConnected.Location = new System.Drawing.Point(6, 44);
            this.label_ssTargetConnected.Name = "label_ssTargetConnected";
            this.label_ssTargetConnected.Size = new System.Drawing.Size(126, 14);
            this.label_ssTargetConnected.TabIndex = 55;
            this.label_ssTargetConnected.Text = "ssTargetConnected";
            // 
            // label_ssTargetVdd
            // 
            this.label_ssTargetVdd.AutoSize = true;
            this.label_ssTargetVdd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTargetVdd.Location = new System.Drawing.Point(6, 30);
            this.label_ssTargetVdd.Name = "label_ssTargetVdd";
            this.label_ssTargetVdd.Size = new System.Drawing.Size(84, 14);
            this.label_ssTargetVdd.TabIndex = 54;
            this.label_ssTargetVdd.Text = "ssTargetVdd";
            // 
            // label_ssBadCmd
            // 
            this.label_ssBadCmd.AutoSize = true;
            this.label_ssBadCmd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBadCmd.Location = new System.Drawing.Point(6, 16);
            this.label_ssBadCmd.Name = "label_ssBadCmd";
            this.label_ssBadCmd.Size = new System.Drawing.Size(63, 14);
            this.label_ssBadCmd.TabIndex = 53;
            this.label_ssBadCmd.Text = "ssBadCmd";
            // 
            // label_ssAlgBootloader
            // 
            this.label_ssAlgBootloader.AutoSize = true;
            this.label_ssAlgBootloader.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAlgBootloader.Location = new System.Drawing.Point(391, 114);
            this.label_ssAlgBootloader.Name = "label_ssAlgBootloader";
            this.label_ssAlgBootloader.Size = new System.Drawing.Size(112, 14);
            this.label_ssAlgBootloader.TabIndex = 52;
            this.label_ssAlgBootloader.Text = "ssAlgBootloader";
            // 
            // label_ssAdditionTest
            // 
            this.label_ssAdditionTest.AutoSize = true;
            this.label_ssAdditionTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAdditionTest.Location = new System.Drawing.Point(270, 114);
            this.label_ssAdditionTest.Name = "label_ssAdditionTest";
            this.label_ssAdditionTest.Size = new System.Drawing.Size(105, 14);
            this.label_ssAdditionTest.TabIndex = 51;
            this.label_ssAdditionTest.Text = "ssAdditionTest";
            // 
            // label_ssDPRAMTestFail
            // 
            this.label_ssDPRAMTestFail.AutoSize = true;
            this.label_ssDPRAMTestFail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDPRAMTestFail.Location = new System.Drawing.Point(270, 100);
            this.label_ssDPRAMTestFail.Name = "label_ssDPRAMTestFail";
            this.label_ssDPRAMTestFail.Size = new System.Drawing.Size(112, 14);
            this.label_ssDPRAMTestFail.TabIndex = 50;
            this.label_ssDPRAMTestFail.Text = "ssDPRAMTestFail";
            // 
            // label_ssSelfTestBoard
            // 
            this.label_ssSelfTestBoard.AutoSize = true;
            this.label_ssSelfTestBoard.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssSelfTestBoard.Location = new System.Drawing.Point(270, 86);
            this.label_ssSelfTestBoard.Name = "label_ssSelfTestBoard";
            this.label_ssSelfTestBoard.Size = new System.Drawing.Size(112, 14);
            this.label_ssSelfTestBoard.TabIndex = 49;
            this.label_ssSelfTestBoard.Text = "ssSelfTestBoard";
            // 
            // label_ssNoDbgComm
            // 
            this.label_ssNoDbgComm.AutoSize = true;
            this.label_ssNoDbgComm.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNoDbgComm.Location = new System.Drawing.Point(270, 72);
            this.label_ssNoDbgComm.Name = "label_ssNoDbgComm";
            this.label_ssNoDbgComm.Size = new System.Drawing.Size(84, 14);
            this.label_ssNoDbgComm.TabIndex = 48;
            this.label_ssNoDbgComm.Text = "ssNoDbgComm";
            // 
            // label_ssDrvrIOExpander
            // 
            this.label_ssDrvrIOExpander.AutoSize = true;
            this.label_ssDrvrIOExpander.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDrvrIOExpander.Location = new System.Drawing.Point(270, 58);
            this.label_ssDrvrIOExpander.Name = "label_ssDrvrIOExpander";
            this.label_ssDrvrIOExpander.Size = new System.Drawing.Size(119, 14);
            this.label_ssDrvrIOExpander.TabIndex = 47;
            this.label_ssDrvrIOExpander.Text = "ssDrvrIOExpander";
            // 
            // label_ssIOTestFailed
            // 
            this.label_ssIOTestFailed.AutoSize = true;
            this.label_ssIOTestFailed.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssIOTestFailed.Location = new System.Drawing.Point(270, 44);
            this.label_ssIOTestFailed.Name = "label_ssIOTestFailed";
            this.label_ssIOTestFailed.Size = new System.Drawing.Size(105, 14);
            this.label_ssIOTestFailed.TabIndex = 46;
            this.label_ssIOTestFailed.Text = "ssIOTestFailed";
            // 
            // label_ssFailDrvrBoardHWRev
            // 
            this.label_ssFailDrvrBoardHWRev.AutoSize = true;
            this.label_ssFailDrvrBoardHWRev.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFailDrvrBoardHWRev.Location = new System.Drawing.Point(270, 30);
            this.label_ssFailDrvrBoardHWRev.Name = "label_ssFailDrvrBoardHWRev";
            this.label_ssFailDrvrBoardHWRev.Size = new System.Drawing.Size(147, 14);
            this.label_ssFailDrvrBoardHWRev.TabIndex = 45;
            this.label_ssFailDrvrBoardHWRev.Text = "ssFailDrvrBoardHWRev";
            // 
            // label_ssFailHWRev
            // 
            this.label_ssFailHWRev.AutoSize = true;
            this.label_ssFailHWRev.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssFailHWRev.Location = new System.Drawing.Point(270, 16);
            this.label_ssFailHWRev.Name = "label_ssFailHWRev";
            this.label_ssFailHWRev.Size = new System.Drawing.Size(84, 14);
            this.label_ssFailHWRev.TabIndex = 44;
            this.label_ssFailHWRev.Text = "ssFailHWRev";
            // 
            // label_ssTriggerAssert
            // 
            this.label_ssTriggerAssert.AutoSize = true;
            this.label_ssTriggerAssert.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssTriggerAssert.Location = new System.Drawing.Point(6, 114);
            this.label_ssTriggerAssert.Name = "label_ssTriggerAssert";
            this.label_ssTriggerAssert.Size = new System.Drawing.Size(112, 14);
            this.label_ssTriggerAssert.TabIndex = 60;
            this.label_ssTriggerAssert.Text = "ssTriggerAssert";
            // 
            // label_ssAbortReceived
            // 
            this.label_ssAbortReceived.AutoSize = true;
            this.label_ssAbortReceived.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAbortReceived.Location = new System.Drawing.Point(131, 114);
            this.label_ssAbortReceived.Name = "label_ssAbortReceived";
            this.label_ssAbortReceived.Size = new System.Drawing.Size(112, 14);
            this.label_ssAbortReceived.TabIndex = 68;
            this.label_ssAbortReceived.Text = "ssAbortReceived";
            // 
            // label_ssNoDebugExec
            // 
            this.label_ssNoDebugExec.AutoSize = true;
            this.label_ssNoDebugExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNoDebugExec.Location = new System.Drawing.Point(131, 100);
            this.label_ssNoDebugExec.Name = "label_ssNoDebugExec";
            this.label_ssNoDebugExec.Size = new System.Drawing.Size(98, 14);
            this.label_ssNoDebugExec.TabIndex = 67;
            this.label_ssNoDebugExec.Text = "ssNoDebugExec";
            // 
            // label_ssNoProgramExec
            // 
            this.label_ssNoProgramExec.AutoSize = true;
            this.label_ssNoProgramExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNoProgramExec.Location = new System.Drawing.Point(131, 86);
            this.label_ssNoProgramExec.Name = "label_ssNoProgramExec";
            this.label_ssNoProgramExec.Size = new System.Drawing.Size(112, 14);
            this.label_ssNoProgramExec.TabIndex = 66;
            this.label_ssNoProgramExec.Text = "ssNoProgramExec";
            // 
            // label_ssMemObjectCorrupt
            // 
            this.label_ssMemObjectCorrupt.AutoSize = true;
            this.label_ssMemObjectCorrupt.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssMemObjectCorrupt.Location = new System.Drawing.Point(131, 72);
            this.label_ssMemObjectCorrupt.Name = "label_ssMemObjectCorrupt";
            this.label_ssMemObjectCorrupt.Size = new System.Drawing.Size(133, 14);
            this.label_ssMemObjectCorrupt.TabIndex = 65;
            this.label_ssMemObjectCorrupt.Text = "ssMemObjectCorrupt";
            // 
            // label_ssNoMemObject
            // 
            this.label_ssNoMemObject.AutoSize = true;
            this.label_ssNoMemObject.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNoMemObject.Location = new System.Drawing.Point(131, 58);
            this.label_ssNoMemObject.Name = "label_ssNoMemObject";
            this.label_ssNoMemObject.Size = new System.Drawing.Size(98, 14);
            this.label_ssNoMemObject.TabIndex = 64;
            this.label_ssNoMemObject.Text = "ssNoMemObject";
            // 
            // label_ssVDDOvercurrent
            // 
            this.label_ssVDDOvercurrent.AutoSize = true;
            this.label_ssVDDOvercurrent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVDDOvercurrent.Location = new System.Drawing.Point(131, 44);
            this.label_ssVDDOvercurrent.Name = "label_ssVDDOvercurrent";
            this.label_ssVDDOvercurrent.Size = new System.Drawing.Size(119, 14);
            this.label_ssVDDOvercurrent.TabIndex = 63;
            this.label_ssVDDOvercurrent.Text = "ssVDDOvercurrent";
            // 
            // label_ssUserPushButton1
            // 
            this.label_ssUserPushButton1.AutoSize = true;
            this.label_ssUserPushButton1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssUserPushButton1.Location = new System.Drawing.Point(131, 30);
            this.label_ssUserPushButton1.Name = "label_ssUserPushButton1";
            this.label_ssUserPushButton1.Size = new System.Drawing.Size(126, 14);
            this.label_ssUserPushButton1.TabIndex = 62;
            this.label_ssUserPushButton1.Text = "ssUserPushButton1";
            // 
            // label_ssUserPushButton0
            // 
            this.label_ssUserPushButton0.AutoSize = true;
            this.label_ssUserPushButton0.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssUserPushButton0.Location = new System.Drawing.Point(131, 16);
            this.label_ssUserPushButton0.Name = "label_ssUserPushButton0";
            this.label_ssUserPushButton0.Size = new System.Drawing.Size(126, 14);
            this.label_ssUserPushButton0.TabIndex = 61;
            this.label_ssUserPushButton0.Text = "ssUserPushButton0";
            // 
            // label_ssSelfTestPass
            // 
            this.label_ssSelfTestPass.AutoSize = true;
            this.label_ssSelfTestPass.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssSelfTestPass.Location = new System.Drawing.Point(270, 114);
            this.label_ssSelfTestPass.Name = "label_ssSelfTestPass";
            this.label_ssSelfTestPass.Size = new System.Drawing.Size(105, 14);
            this.label_ssSelfTestPass.TabIndex = 76;
            this.label_ssSelfTestPass.Text = "ssSelfTestPass";
            // 
            // label_ssDMATest
            // 
            this.label_ssDMATest.AutoSize = true;
            this.label_ssDMATest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDMATest.Location = new System.Drawing.Point(270, 100);
            this.label_ssDMATest.Name = "label_ssDMATest";
            this.label_ssDMATest.Size = new System.Drawing.Size(70, 14);
            this.label_ssDMATest.TabIndex = 75;
            this.label_ssDMATest.Text = "ssDMATest";
            // 
            // label_ssResetReceived
            // 
            this.label_ssResetReceived.AutoSize = true;
            this.label_ssResetReceived.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssResetReceived.Location = new System.Drawing.Point(270, 86);
            this.label_ssResetReceived.Name = "label_ssResetReceived";
            this.label_ssResetReceived.Size = new System.Drawing.Size(112, 14);
            this.label_ssResetReceived.TabIndex = 74;
            this.label_ssResetReceived.Text = "ssResetReceived";
            // 
            // label_ssNoDDS
            // 
            this.label_ssNoDDS.AutoSize = true;
            this.label_ssNoDDS.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssNoDDS.Location = new System.Drawing.Point(270, 72);
            this.label_ssNoDDS.Name = "label_ssNoDDS";
            this.label_ssNoDDS.Size = new System.Drawing.Size(56, 14);
            this.label_ssNoDDS.TabIndex = 73;
            this.label_ssNoDDS.Text = "ssNoDDS";
            // 
            // label_ssVPPOvercurrent
            // 
            this.label_ssVPPOvercurrent.AutoSize = true;
            this.label_ssVPPOvercurrent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVPPOvercurrent.Location = new System.Drawing.Point(270, 58);
            this.label_ssVPPOvercurrent.Name = "label_ssVPPOvercurrent";
            this.label_ssVPPOvercurrent.Size = new System.Drawing.Size(119, 14);
            this.label_ssVPPOvercurrent.TabIndex = 72;
            this.label_ssVPPOvercurrent.Text = "ssVPPOvercurrent";
            // 
            // label_ssCLKDATAOvrCurrent
            // 
            this.label_ssCLKDATAOvrCurrent.AutoSize = true;
            this.label_ssCLKDATAOvrCurrent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssCLKDATAOvrCurrent.Location = new System.Drawing.Point(270, 44);
            this.label_ssCLKDATAOvrCurrent.Name = "label_ssCLKDATAOvrCurrent";
            this.label_ssCLKDATAOvrCurrent.Size = new System.Drawing.Size(140, 14);
            this.label_ssCLKDATAOvrCurrent.TabIndex = 71;
            this.label_ssCLKDATAOvrCurrent.Text = "ssCLKDATAOvrCurrent";
            // 
            // label_ssVDDNotSetable
            // 
            this.label_ssVDDNotSetable.AutoSize = true;
            this.label_ssVDDNotSetable.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVDDNotSetable.Location = new System.Drawing.Point(270, 30);
            this.label_ssVDDNotSetable.Name = "label_ssVDDNotSetable";
            this.label_ssVDDNotSetable.Size = new System.Drawing.Size(112, 14);
            this.label_ssVDDNotSetable.TabIndex = 70;
            this.label_ssVDDNotSetable.Text = "ssVDDNotSetable";
            // 
            // label_ssVPPNotSetable
            // 
            this.label_ssVPPNotSetable.AutoSize = true;
            this.label_ssVPPNotSetable.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVPPNotSetable.Location = new System.Drawing.Point(270, 16);
            this.label_ssVPPNotSetable.Name = "label_ssVPPNotSetable";
            this.label_ssVPPNotSetable.Size = new System.Drawing.Size(112, 14);
            this.label_ssVPPNotSetable.TabIndex = 69;
            this.label_ssVPPNotSetable.Text = "ssVPPNotSetable";
            // 
            // label_ssAPPINFUL
            // 
            this.label_ssAPPINFUL.AutoSize = true;
            this.label_ssAPPINFUL.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssAPPINFUL.Location = new System.Drawing.Point(6, 100);
            this.label_ssAPPINFUL.Name = "label_ssAPPINFUL";
            this.label_ssAPPINFUL.Size = new System.Drawing.Size(77, 14);
            this.label_ssAPPINFUL.TabIndex = 84;
            this.label_ssAPPINFUL.Text = "ssAPPINFUL";
            // 
            // label_ssUsingPgmExec
            // 
            this.label_ssUsingPgmExec.AutoSize = true;
            this.label_ssUsingPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssUsingPgmExec.Location = new System.Drawing.Point(6, 86);
            this.label_ssUsingPgmExec.Name = "label_ssUsingPgmExec";
            this.label_ssUsingPgmExec.Size = new System.Drawing.Size(105, 14);
            this.label_ssUsingPgmExec.TabIndex = 83;
            this.label_ssUsingPgmExec.Text = "ssUsingPgmExec";
            // 
            // label_ssRun
            // 
            this.label_ssRun.AutoSize = true;
            this.label_ssRun.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssRun.Location = new System.Drawing.Point(6, 72);
            this.label_ssRun.Name = "label_ssRun";
            this.label_ssRun.Size = new System.Drawing.Size(42, 14);
            this.label_ssRun.TabIndex = 82;
            this.label_ssRun.Text = "ssRun";
            // 
            // label_ssHalted
            // 
            this.label_ssHalted.AutoSize = true;
            this.label_ssHalted.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssHalted.Location = new System.Drawing.Point(6, 58);
            this.label_ssHalted.Name = "label_ssHalted";
            this.label_ssHalted.Size = new System.Drawing.Size(63, 14);
            this.label_ssHalted.TabIndex = 81;
            this.label_ssHalted.Text = "ssHalted";
            // 
            // label_ssDbgMode
            // 
            this.label_ssDbgMode.AutoSize = true;
            this.label_ssDbgMode.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssDbgMode.Location = new System.Drawing.Point(6, 44);
            this.label_ssDbgMode.Name = "label_ssDbgMode";
            this.label_ssDbgMode.Size = new System.Drawing.Size(70, 14);
            this.label_ssDbgMode.TabIndex = 80;
            this.label_ssDbgMode.Text = "ssDbgMode";
            // 
            // label_ssEnteringDbg
            // 
            this.label_ssEnteringDbg.AutoSize = true;
            this.label_ssEnteringDbg.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssEnteringDbg.Location = new System.Drawing.Point(6, 30);
            this.label_ssEnteringDbg.Name = "label_ssEnteringDbg";
            this.label_ssEnteringDbg.Size = new System.Drawing.Size(98, 14);
            this.label_ssEnteringDbg.TabIndex = 79;
            this.label_ssEnteringDbg.Text = "ssEnteringDbg";
            // 
            // label_ssProcessCmd
            // 
            this.label_ssProcessCmd.AutoSize = true;
            this.label_ssProcessCmd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProcessCmd.Location = new System.Drawing.Point(6, 16);
            this.label_ssProcessCmd.Name = "label_ssProcessCmd";
            this.label_ssProcessCmd.Size = new System.Drawing.Size(91, 14);
            this.label_ssProcessCmd.TabIndex = 78;
            this.label_ssProcessCmd.Text = "ssProcessCmd";
            // 
            // label_ssUnknownExecption
            // 
            this.label_ssUnknownExecption.AutoSize = true;
            this.label_ssUnknownExecption.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssUnknownExecption.Location = new System.Drawing.Point(384, 114);
            this.label_ssUnknownExecption.Name = "label_ssUnknownExecption";
            this.label_ssUnknownExecption.Size = new System.Drawing.Size(133, 14);
            this.label_ssUnknownExecption.TabIndex = 77;
            this.label_ssUnknownExecption.Text = "ssUnknownExecption";
            // 
            // label_ssProgramDbg
            // 
            this.label_ssProgramDbg.AutoSize = true;
            this.label_ssProgramDbg.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramDbg.Location = new System.Drawing.Point(6, 114);
            this.label_ssProgramDbg.Name = "label_ssProgramDbg";
            this.label_ssProgramDbg.Size = new System.Drawing.Size(91, 14);
            this.label_ssProgramDbg.TabIndex = 85;
            this.label_ssProgramDbg.Text = "ssProgramDbg";
            // 
            // label_ssErasingPgmExec
            // 
            this.label_ssErasingPgmExec.AutoSize = true;
            this.label_ssErasingPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingPgmExec.Location = new System.Drawing.Point(117, 114);
            this.label_ssErasingPgmExec.Name = "label_ssErasingPgmExec";
            this.label_ssErasingPgmExec.Size = new System.Drawing.Size(119, 14);
            this.label_ssErasingPgmExec.TabIndex = 93;
            this.label_ssErasingPgmExec.Text = "ssErasingPgmExec";
            // 
            // label_ssErasingTest
            // 
            this.label_ssErasingTest.AutoSize = true;
            this.label_ssErasingTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingTest.Location = new System.Drawing.Point(117, 100);
            this.label_ssErasingTest.Name = "label_ssErasingTest";
            this.label_ssErasingTest.Size = new System.Drawing.Size(98, 14);
            this.label_ssErasingTest.TabIndex = 92;
            this.label_ssErasingTest.Text = "ssErasingTest";
            // 
            // label_ssErasingIds
            // 
            this.label_ssErasingIds.AutoSize = true;
            this.label_ssErasingIds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingIds.Location = new System.Drawing.Point(117, 86);
            this.label_ssErasingIds.Name = "label_ssErasingIds";
            this.label_ssErasingIds.Size = new System.Drawing.Size(91, 14);
            this.label_ssErasingIds.TabIndex = 91;
            this.label_ssErasingIds.Text = "ssErasingIds";
            // 
            // label_ssErasingCfgs
            // 
            this.label_ssErasingCfgs.AutoSize = true;
            this.label_ssErasingCfgs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingCfgs.Location = new System.Drawing.Point(117, 72);
            this.label_ssErasingCfgs.Name = "label_ssErasingCfgs";
            this.label_ssErasingCfgs.Size = new System.Drawing.Size(98, 14);
            this.label_ssErasingCfgs.TabIndex = 90;
            this.label_ssErasingCfgs.Text = "ssErasingCfgs";
            // 
            // label_ssErasingDataEE
            // 
            this.label_ssErasingDataEE.AutoSize = true;
            this.label_ssErasingDataEE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingDataEE.Location = new System.Drawing.Point(117, 58);
            this.label_ssErasingDataEE.Name = "label_ssErasingDataEE";
            this.label_ssErasingDataEE.Size = new System.Drawing.Size(112, 14);
            this.label_ssErasingDataEE.TabIndex = 89;
            this.label_ssErasingDataEE.Text = "ssErasingDataEE";
            // 
            // label_ssErasingProgram
            // 
            this.label_ssErasingProgram.AutoSize = true;
            this.label_ssErasingProgram.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssErasingProgram.Location = new System.Drawing.Point(117, 44);
            this.label_ssErasingProgram.Name = "label_ssErasingProgram";
            this.label_ssErasingProgram.Size = new System.Drawing.Size(119, 14);
            this.label_ssErasingProgram.TabIndex = 88;
            this.label_ssErasingProgram.Text = "ssErasingProgram";
            // 
            // label_ssStartDevOp
            // 
            this.label_ssStartDevOp.AutoSize = true;
            this.label_ssStartDevOp.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssStartDevOp.Location = new System.Drawing.Point(117, 30);
            this.label_ssStartDevOp.Name = "label_ssStartDevOp";
            this.label_ssStartDevOp.Size = new System.Drawing.Size(91, 14);
            this.label_ssStartDevOp.TabIndex = 87;
            this.label_ssStartDevOp.Text = "ssStartDevOp";
            // 
            // label_ssProgramGoto
            // 
            this.label_ssProgramGoto.AutoSize = true;
            this.label_ssProgramGoto.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramGoto.Location = new System.Drawing.Point(117, 16);
            this.label_ssProgramGoto.Name = "label_ssProgramGoto";
            this.label_ssProgramGoto.Size = new System.Drawing.Size(98, 14);
            this.label_ssProgramGoto.TabIndex = 86;
            this.label_ssProgramGoto.Text = "ssProgramGoto";
            // 
            // label_ssProgramDataEE
            // 
            this.label_ssProgramDataEE.AutoSize = true;
            this.label_ssProgramDataEE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramDataEE.Location = new System.Drawing.Point(242, 114);
            this.label_ssProgramDataEE.Name = "label_ssProgramDataEE";
            this.label_ssProgramDataEE.Size = new System.Drawing.Size(112, 14);
            this.label_ssProgramDataEE.TabIndex = 101;
            this.label_ssProgramDataEE.Text = "ssProgramDataEE";
            // 
            // label_ssProgramProgram
            // 
            this.label_ssProgramProgram.AutoSize = true;
            this.label_ssProgramProgram.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramProgram.Location = new System.Drawing.Point(242, 100);
            this.label_ssProgramProgram.Name = "label_ssProgramProgram";
            this.label_ssProgramProgram.Size = new System.Drawing.Size(119, 14);
            this.label_ssProgramProgram.TabIndex = 100;
            this.label_ssProgramProgram.Text = "ssProgramProgram";
            // 
            // label_ssBlankPgmExec
            // 
            this.label_ssBlankPgmExec.AutoSize = true;
            this.label_ssBlankPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankPgmExec.Location = new System.Drawing.Point(242, 86);
            this.label_ssBlankPgmExec.Name = "label_ssBlankPgmExec";
            this.label_ssBlankPgmExec.Size = new System.Drawing.Size(105, 14);
            this.label_ssBlankPgmExec.TabIndex = 99;
            this.label_ssBlankPgmExec.Text = "ssBlankPgmExec";
            // 
            // label_ssBlankTest
            // 
            this.label_ssBlankTest.AutoSize = true;
            this.label_ssBlankTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankTest.Location = new System.Drawing.Point(242, 72);
            this.label_ssBlankTest.Name = "label_ssBlankTest";
            this.label_ssBlankTest.Size = new System.Drawing.Size(84, 14);
            this.label_ssBlankTest.TabIndex = 98;
            this.label_ssBlankTest.Text = "ssBlankTest";
            // 
            // label_ssBlankIds
            // 
            this.label_ssBlankIds.AutoSize = true;
            this.label_ssBlankIds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankIds.Location = new System.Drawing.Point(242, 58);
            this.label_ssBlankIds.Name = "label_ssBlankIds";
            this.label_ssBlankIds.Size = new System.Drawing.Size(77, 14);
            this.label_ssBlankIds.TabIndex = 97;
            this.label_ssBlankIds.Text = "ssBlankIds";
            // 
            // label_ssBlankCfgs
            // 
            this.label_ssBlankCfgs.AutoSize = true;
            this.label_ssBlankCfgs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankCfgs.Location = new System.Drawing.Point(242, 44);
            this.label_ssBlankCfgs.Name = "label_ssBlankCfgs";
            this.label_ssBlankCfgs.Size = new System.Drawing.Size(84, 14);
            this.label_ssBlankCfgs.TabIndex = 96;
            this.label_ssBlankCfgs.Text = "ssBlankCfgs";
            // 
            // label_ssBlankDataEE
            // 
            this.label_ssBlankDataEE.AutoSize = true;
            this.label_ssBlankDataEE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankDataEE.Location = new System.Drawing.Point(242, 30);
            this.label_ssBlankDataEE.Name = "label_ssBlankDataEE";
            this.label_ssBlankDataEE.Size = new System.Drawing.Size(98, 14);
            this.label_ssBlankDataEE.TabIndex = 95;
            this.label_ssBlankDataEE.Text = "ssBlankDataEE";
            // 
            // label_ssBlankProgram
            // 
            this.label_ssBlankProgram.AutoSize = true;
            this.label_ssBlankProgram.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssBlankProgram.Location = new System.Drawing.Point(242, 16);
            this.label_ssBlankProgram.Name = "label_ssBlankProgram";
            this.label_ssBlankProgram.Size = new System.Drawing.Size(105, 14);
            this.label_ssBlankProgram.TabIndex = 94;
            this.label_ssBlankProgram.Text = "ssBlankProgram";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_ssCompDevOp);
            this.groupBox1.Controls.Add(this.label_ssReadPgmExec);
            this.groupBox1.Controls.Add(this.label_ssReadTest);
            this.groupBox1.Controls.Add(this.label_ssReadIds);
            this.groupBox1.Controls.Add(this.label_ssReadCfgs);
            this.groupBox1.Controls.Add(this.label_ssReadDataEE);
            this.groupBox1.Controls.Add(this.label_ssReadProgram);
            this.groupBox1.Controls.Add(this.label_ssVerifyPgmExec);
            this.groupBox1.Controls.Add(this.label_ssVerifyTest);
            this.groupBox1.Controls.Add(this.label_ssVerifyIds);
            this.groupBox1.Controls.Add(this.label_ssVerifyCfgs);
            this.groupBox1.Controls.Add(this.label_ssVerifyDataEE);
            this.groupBox1.Controls.Add(this.label_ssVerifyProgram);
            this.groupBox1.Controls.Add(this.label_ssProgramPgmExec);
            this.groupBox1.Controls.Add(this.label_ssProgramTest);
            this.groupBox1.Controls.Add(this.label_ssProgramIds);
            this.groupBox1.Controls.Add(this.label_ssProgramCfgs);
            this.groupBox1.Controls.Add(this.label_ssProcessCmd);
            this.groupBox1.Controls.Add(this.label_ssProgramDataEE);
            this.groupBox1.Controls.Add(this.label_ssEnteringDbg);
            this.groupBox1.Controls.Add(this.label_ssProgramProgram);
            this.groupBox1.Controls.Add(this.label_ssDbgMode);
            this.groupBox1.Controls.Add(this.label_ssBlankPgmExec);
            this.groupBox1.Controls.Add(this.label_ssHalted);
            this.groupBox1.Controls.Add(this.label_ssBlankTest);
            this.groupBox1.Controls.Add(this.label_ssRun);
            this.groupBox1.Controls.Add(this.label_ssBlankIds);
            this.groupBox1.Controls.Add(this.label_ssUsingPgmExec);
            this.groupBox1.Controls.Add(this.label_ssBlankCfgs);
            this.groupBox1.Controls.Add(this.label_ssAPPINFUL);
            this.groupBox1.Controls.Add(this.label_ssBlankDataEE);
            this.groupBox1.Controls.Add(this.label_ssProgramDbg);
            this.groupBox1.Controls.Add(this.label_ssBlankProgram);
            this.groupBox1.Controls.Add(this.label_ssProgramGoto);
            this.groupBox1.Controls.Add(this.label_ssErasingPgmExec);
            this.groupBox1.Controls.Add(this.label_ssStartDevOp);
            this.groupBox1.Controls.Add(this.label_ssErasingTest);
            this.groupBox1.Controls.Add(this.label_ssErasingProgram);
            this.groupBox1.Controls.Add(this.label_ssErasingIds);
            this.groupBox1.Controls.Add(this.label_ssErasingDataEE);
            this.groupBox1.Controls.Add(this.label_ssErasingCfgs);
            this.groupBox1.Location = new System.Drawing.Point(175, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 263);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode";
            // 
            // label_ssCompDevOp
            // 
            this.label_ssCompDevOp.AutoSize = true;
            this.label_ssCompDevOp.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssCompDevOp.Location = new System.Drawing.Point(249, 142);
            this.label_ssCompDevOp.Name = "label_ssCompDevOp";
            this.label_ssCompDevOp.Size = new System.Drawing.Size(84, 14);
            this.label_ssCompDevOp.TabIndex = 119;
            this.label_ssCompDevOp.Text = "ssCompDevOp";
            // 
            // label_ssReadPgmExec
            // 
            this.label_ssReadPgmExec.AutoSize = true;
            this.label_ssReadPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadPgmExec.Location = new System.Drawing.Point(131, 240);
            this.label_ssReadPgmExec.Name = "label_ssReadPgmExec";
            this.label_ssReadPgmExec.Size = new System.Drawing.Size(98, 14);
            this.label_ssReadPgmExec.TabIndex = 117;
            this.label_ssReadPgmExec.Text = "ssReadPgmExec";
            // 
            // label_ssReadTest
            // 
            this.label_ssReadTest.AutoSize = true;
            this.label_ssReadTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadTest.Location = new System.Drawing.Point(131, 226);
            this.label_ssReadTest.Name = "label_ssReadTest";
            this.label_ssReadTest.Size = new System.Drawing.Size(77, 14);
            this.label_ssReadTest.TabIndex = 116;
            this.label_ssReadTest.Text = "ssReadTest";
            // 
            // label_ssReadIds
            // 
            this.label_ssReadIds.AutoSize = true;
            this.label_ssReadIds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadIds.Location = new System.Drawing.Point(131, 212);
            this.label_ssReadIds.Name = "label_ssReadIds";
            this.label_ssReadIds.Size = new System.Drawing.Size(70, 14);
            this.label_ssReadIds.TabIndex = 115;
            this.label_ssReadIds.Text = "ssReadIds";
            // 
            // label_ssReadCfgs
            // 
            this.label_ssReadCfgs.AutoSize = true;
            this.label_ssReadCfgs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadCfgs.Location = new System.Drawing.Point(131, 198);
            this.label_ssReadCfgs.Name = "label_ssReadCfgs";
            this.label_ssReadCfgs.Size = new System.Drawing.Size(77, 14);
            this.label_ssReadCfgs.TabIndex = 114;
            this.label_ssReadCfgs.Text = "ssReadCfgs";
            // 
            // label_ssReadDataEE
            // 
            this.label_ssReadDataEE.AutoSize = true;
            this.label_ssReadDataEE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadDataEE.Location = new System.Drawing.Point(131, 184);
            this.label_ssReadDataEE.Name = "label_ssReadDataEE";
            this.label_ssReadDataEE.Size = new System.Drawing.Size(91, 14);
            this.label_ssReadDataEE.TabIndex = 113;
            this.label_ssReadDataEE.Text = "ssReadDataEE";
            // 
            // label_ssReadProgram
            // 
            this.label_ssReadProgram.AutoSize = true;
            this.label_ssReadProgram.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssReadProgram.Location = new System.Drawing.Point(131, 170);
            this.label_ssReadProgram.Name = "label_ssReadProgram";
            this.label_ssReadProgram.Size = new System.Drawing.Size(98, 14);
            this.label_ssReadProgram.TabIndex = 112;
            this.label_ssReadProgram.Text = "ssReadProgram";
            // 
            // label_ssVerifyPgmExec
            // 
            this.label_ssVerifyPgmExec.AutoSize = true;
            this.label_ssVerifyPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyPgmExec.Location = new System.Drawing.Point(131, 156);
            this.label_ssVerifyPgmExec.Name = "label_ssVerifyPgmExec";
            this.label_ssVerifyPgmExec.Size = new System.Drawing.Size(112, 14);
            this.label_ssVerifyPgmExec.TabIndex = 111;
            this.label_ssVerifyPgmExec.Text = "ssVerifyPgmExec";
            // 
            // label_ssVerifyTest
            // 
            this.label_ssVerifyTest.AutoSize = true;
            this.label_ssVerifyTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyTest.Location = new System.Drawing.Point(131, 142);
            this.label_ssVerifyTest.Name = "label_ssVerifyTest";
            this.label_ssVerifyTest.Size = new System.Drawing.Size(91, 14);
            this.label_ssVerifyTest.TabIndex = 110;
            this.label_ssVerifyTest.Text = "ssVerifyTest";
            // 
            // label_ssVerifyIds
            // 
            this.label_ssVerifyIds.AutoSize = true;
            this.label_ssVerifyIds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyIds.Location = new System.Drawing.Point(6, 240);
            this.label_ssVerifyIds.Name = "label_ssVerifyIds";
            this.label_ssVerifyIds.Size = new System.Drawing.Size(84, 14);
            this.label_ssVerifyIds.TabIndex = 109;
            this.label_ssVerifyIds.Text = "ssVerifyIds";
            // 
            // label_ssVerifyCfgs
            // 
            this.label_ssVerifyCfgs.AutoSize = true;
            this.label_ssVerifyCfgs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyCfgs.Location = new System.Drawing.Point(6, 226);
            this.label_ssVerifyCfgs.Name = "label_ssVerifyCfgs";
            this.label_ssVerifyCfgs.Size = new System.Drawing.Size(91, 14);
            this.label_ssVerifyCfgs.TabIndex = 108;
            this.label_ssVerifyCfgs.Text = "ssVerifyCfgs";
            // 
            // label_ssVerifyDataEE
            // 
            this.label_ssVerifyDataEE.AutoSize = true;
            this.label_ssVerifyDataEE.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyDataEE.Location = new System.Drawing.Point(6, 212);
            this.label_ssVerifyDataEE.Name = "label_ssVerifyDataEE";
            this.label_ssVerifyDataEE.Size = new System.Drawing.Size(105, 14);
            this.label_ssVerifyDataEE.TabIndex = 107;
            this.label_ssVerifyDataEE.Text = "ssVerifyDataEE";
            // 
            // label_ssVerifyProgram
            // 
            this.label_ssVerifyProgram.AutoSize = true;
            this.label_ssVerifyProgram.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssVerifyProgram.Location = new System.Drawing.Point(6, 198);
            this.label_ssVerifyProgram.Name = "label_ssVerifyProgram";
            this.label_ssVerifyProgram.Size = new System.Drawing.Size(112, 14);
            this.label_ssVerifyProgram.TabIndex = 106;
            this.label_ssVerifyProgram.Text = "ssVerifyProgram";
            // 
            // label_ssProgramPgmExec
            // 
            this.label_ssProgramPgmExec.AutoSize = true;
            this.label_ssProgramPgmExec.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramPgmExec.Location = new System.Drawing.Point(6, 184);
            this.label_ssProgramPgmExec.Name = "label_ssProgramPgmExec";
            this.label_ssProgramPgmExec.Size = new System.Drawing.Size(119, 14);
            this.label_ssProgramPgmExec.TabIndex = 105;
            this.label_ssProgramPgmExec.Text = "ssProgramPgmExec";
            // 
            // label_ssProgramTest
            // 
            this.label_ssProgramTest.AutoSize = true;
            this.label_ssProgramTest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramTest.Location = new System.Drawing.Point(6, 170);
            this.label_ssProgramTest.Name = "label_ssProgramTest";
            this.label_ssProgramTest.Size = new System.Drawing.Size(98, 14);
            this.label_ssProgramTest.TabIndex = 104;
            this.label_ssProgramTest.Text = "ssProgramTest";
            // 
            // label_ssProgramIds
            // 
            this.label_ssProgramIds.AutoSize = true;
            this.label_ssProgramIds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramIds.Location = new System.Drawing.Point(6, 156);
            this.label_ssProgramIds.Name = "label_ssProgramIds";
            this.label_ssProgramIds.Size = new System.Drawing.Size(91, 14);
            this.label_ssProgramIds.TabIndex = 103;
            this.label_ssProgramIds.Text = "ssProgramIds";
            // 
            // label_ssProgramCfgs
            // 
            this.label_ssProgramCfgs.AutoSize = true;
            this.label_ssProgramCfgs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ssProgramCfgs.Location = new System.Drawing.Point(6, 142);
            this.label_ssProgramCfgs.Name = "label_ssProgramCfgs";
            this.label_ssProgramCfgs.Size = new System.Drawing.Size(98, 14);
            this.label_ssProgramCfgs.TabIndex = 102;
            this.label_ssProgramCfgs.Text = "ssProgramCfgs";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_ssMAJInvalid);
            this.groupBox2.Controls.Add(this.label_ssMAJInitPass);
            this.groupBox2.Controls.Add(this.label_ssMAJTGTPgmReady);
            this.groupBox2.Controls.Add(this.label_ssMAJTGTDbgReady);
            this.groupBox2.Controls.Add(this.label_ssMAJExtnIRQ);
            this.groupBox2.Controls.Add(this.label_ssMAJRun);
            this.groupBox2.Controls.Add(this.label_ssMAJDevOp);
            this.groupBox2.Controls.Add(this.label_ssMAJHWError);
            this.groupBox2.Controls.Add(this.label_ssMAJFWError);
            this.groupBox2.Location = new System.Drawing.Point(12, 174);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(157, 148);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Major";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label0_SSS_CMD);
            this.groupBox3.Controls.Add(this.label0_SSS_VER);
            this.groupBox3.Controls.Add(this.label0_SSS_MAJOR);
            this.groupBox3.Controls.Add(this.label0_SSS_INIT0);
            this.groupBox3.Controls.Add(this.label0_SSS_INIT1);
            this.groupBox3.Controls.Add(this.label0_SSS_WARN0);
            this.groupBox3.Controls.Add(this.label0_SSS_WARN1);
            this.groupBox3.Controls.Add(this.label0_SSS_MODE0);
            this.groupBox3.Controls.Add(this.label0_SSS_MODE1);
            this.groupBox3.Controls.Add(this.label_SSS_MODE1);
            this.groupBox3.Controls.Add(this.label_SSS_MODE0);
            this.groupBox3.Controls.Add(this.label_SSS_WARN1);
            this.groupBox3.Controls.Add(this.label_SSS_WARN0);
            this.groupBox3.Controls.Add(this.label_SSS_INIT1);
            this.groupBox3.Controls.Add(this.label_SSS_INIT0);
            this.groupBox3.Controls.Add(this.label_SSS_VER);
            this.groupBox3.Controls.Add(this.label_SSS_MAJOR);
            this.groupBox3.Controls.Add(this.label_SSS_CMD);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(157, 156);
            this.groupBox3.TabIndex = 104;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Raw";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_ssInit);
            this.groupBox4.Controls.Add(this.label_ssNOTDEFINED1);
            this.groupBox4.Controls.Add(this.label_ss17_5Fail);
            this.groupBox4.Controls.Add(this.label_ssMemFail);
            this.groupBox4.Controls.Add(this.label_ssFPGAFail);
            this.groupBox4.Controls.Add(this.label_ssNOTDEFINED2);
            this.groupBox4.Controls.Add(this.label_ssAPNotFound);
            this.groupBox4.Controls.Add(this.label_ssAPOld);
            this.groupBox4.Controls.Add(this.label_ssRSOld);
            this.groupBox4.Controls.Add(this.label_ssFPGAOld);
            this.groupBox4.Controls.Add(this.label_ssMainSerialFail);
            this.groupBox4.Controls.Add(this.label_ssDrvrSerFail);
            this.groupBox4.Controls.Add(this.label_ssDACFail);
            this.groupBox4.Controls.Add(this.label_ssFailTrigger);
            this.groupBox4.Controls.Add(this.label_ssClockSwitch);
            this.groupBox4.Controls.Add(this.label_ssFailDrvrBoard);
            this.groupBox4.Controls.Add(this.label_ssFailHWRev);
            this.groupBox4.Controls.Add(this.label_ssFailDrvrBoardHWRev);
            this.groupBox4.Controls.Add(this.label_ssIOTestFailed);
            this.groupBox4.Controls.Add(this.label_ssDrvrIOExpander);
            this.groupBox4.Controls.Add(this.label_ssNoDbgComm);
            this.groupBox4.Controls.Add(this.label_ssSelfTestBoard);
            this.groupBox4.Controls.Add(this.label_ssDPRAMTestFail);
            this.groupBox4.Controls.Add(this.label_ssAdditionTest);
            this.groupBox4.Controls.Add(this.label_ssAlgBootloader);
            this.groupBox4.Location = new System.Drawing.Point(12, 328);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(524, 136);
            this.groupBox4.TabIndex = 105;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Initialization";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_ssBadCmd);
            this.groupBox5.Controls.Add(this.label_ssTargetVdd);
            this.groupBox5.Controls.Add(this.label_ssTargetConnected);
            this.groupBox5.Controls.Add(this.label_ssTargetWrong);
            this.groupBox5.Controls.Add(this.label_ssTargetResync);
            this.groupBox5.Controls.Add(this.label_ssUnknownExecption);
            this.groupBox5.Controls.Add(this.label_ssTargetHeldReset);
            this.groupBox5.Controls.Add(this.label_ssSelfTestPass);
            this.groupBox5.Controls.Add(this.label_ssPowerChanged);
            this.groupBox5.Controls.Add(this.label_ssDMATest);
            this.groupBox5.Controls.Add(this.label_ssTriggerAssert);
            this.groupBox5.Controls.Add(this.label_ssResetReceived);
            this.groupBox5.Controls.Add(this.label_ssUserPushButton0);
            this.groupBox5.Controls.Add(this.label_ssNoDDS);
            this.groupBox5.Controls.Add(this.label_ssUserPushButton1);
            this.groupBox5.Controls.Add(this.label_ssVPPOvercurrent);
            this.groupBox5.Controls.Add(this.label_ssVDDOvercurrent);
            this.groupBox5.Controls.Add(this.label_ssCLKDATAOvrCurrent);
            this.groupBox5.Controls.Add(this.label_ssNoMemObject);
            this.groupBox5.Controls.Add(this.label_ssVDDNotSetable);
            this.groupBox5.Controls.Add(this.label_ssMemObjectCorrupt);
            this.groupBox5.Controls.Add(this.label_ssVPPNotSetable);
            this.groupBox5.Controls.Add(this.label_ssNoProgramExec);
            this.groupBox5.Controls.Add(this.label_ssAbortReceived);
            this.groupBox5.Controls.Add(this.label_ssNoDebugExec);
            this.groupBox5.Location = new System.Drawing.Point(12, 470);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(524, 138);
            this.groupBox5.TabIndex = 106;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Warning";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(318, 13);
            this.label1.TabIndex = 107;
            this.label1.Text = "Note: Upper-case values indicate a \"1\", lowercase indicate a \"0\".";
            // 
            // FormSSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 633);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSSS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "System Status View";
            this.Load += new System.EventHandler(this.FormSSS_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSSS_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSSS_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label0_SSS_CMD;
        private System.Windows.Forms.Label label0_SSS_VER;
        private System.Windows.Forms.Label label0_SSS_MAJOR;
        private System.Windows.Forms.Label label0_SSS_INIT0;
        private System.Windows.Forms.Label label0_SSS_INIT1;
        private System.Windows.Forms.Label label0_SSS_WARN0;
        private System.Windows.Forms.Label label0_SSS_WARN1;
        private System.Windows.Forms.Label label0_SSS_MODE0;
        private System.Windows.Forms.Label label0_SSS_MODE1;
        private System.Windows.Forms.Label label_SSS_CMD;
        private System.Windows.Forms.Label label_SSS_MAJOR;
        private System.Windows.Forms.Label label_SSS_VER;
        private System.Windows.Forms.Label label_SSS_INIT0;
        private System.Windows.Forms.Label label_SSS_INIT1;
        private System.Windows.Forms.Label label_SSS_WARN0;
        private System.Windows.Forms.Label label_SSS_WARN1;
        private System.Windows.Forms.Label label_SSS_MODE0;
        private System.Windows.Forms.Label label_SSS_MODE1;
        private System.Windows.Forms.Label label_ssMAJInvalid;
        private System.Windows.Forms.Label label_ssMAJInitPass;
        private System.Windows.Forms.Label label_ssMAJTGTPgmReady;
        private System.Windows.Forms.Label label_ssMAJTGTDbgReady;
        private System.Windows.Forms.Label label_ssMAJExtnIRQ;
        private System.Windows.Forms.Label label_ssMAJRun;
        private System.Windows.Forms.Label label_ssMAJDevOp;
        private System.Windows.Forms.Label label_ssMAJHWError;
        private System.Windows.Forms.Label label_ssMAJFWError;
        private System.Windows.Forms.Label label_ssInit;
        private System.Windows.Forms.Label label_ssNOTDEFINED1;
        private System.Windows.Forms.Label label_ss17_5Fail;
        private System.Windows.Forms.Label label_ssMemFail;
        private System.Windows.Forms.Label label_ssFPGAFail;
        private System.Windows.Forms.Label label_ssNOTDEFINED2;
        private System.Windows.Forms.Label label_ssAPNotFound;
        private System.Windows.Forms.Label label_ssAPOld;
        private System.Windows.Forms.Label label_ssFailDrvrBoard;
        private System.Windows.Forms.Label label_ssClockSwitch;
        private System.Windows.Forms.Label label_ssFailTrigger;
        private System.Windows.Forms.Label label_ssDACFail;
        private System.Windows.Forms.Label label_ssDrvrSerFail;
        private System.Windows.Forms.Label label_ssMainSerialFail;
        private System.Windows.Forms.Label label_ssFPGAOld;
        private System.Windows.Forms.Label label_ssRSOld;
        private System.Windows.Forms.Label label_ssPowerChanged;
        private System.Windows.Forms.Label label_ssTargetHeldReset;
        private System.Windows.Forms.Label label_ssTargetResync;
        private System.Windows.Forms.Label label_ssTargetWrong;
        private System.Windows.Forms.Label label_ssTargetConnected;
        private System.Windows.Forms.Label label_ssTargetVdd;
        private System.Windows.Forms.Label label_ssBadCmd;
        private System.Windows.Forms.Label label_ssAlgBootloader;
        private System.Windows.Forms.Label label_ssAdditionTest;
        private System.Windows.Forms.Label label_ssDPRAMTestFail;
        private System.Windows.Forms.Label label_ssSelfTestBoard;
        private System.Windows.Forms.Label label_ssNoDbgComm;
        private System.Windows.Forms.Label label_ssDrvrIOExpander;
        private System.Windows.Forms.Label label_ssIOTestFailed;
        private System.Windows.Forms.Label label_ssFailDrvrBoardHWRev;
        private System.Windows.Forms.Label label_ssFailHWRev;
        private System.Windows.Forms.Label label_ssTriggerAssert;
        private System.Windows.Forms.Label label_ssAbortReceived;
        private System.Windows.Forms.Label label_ssNoDebugExec;
        private System.Windows.Forms.Label label_ssNoProgramExec;
        private System.Windows.Forms.Label label_ssMemObjectCorrupt;
        private System.Windows.Forms.Label label_ssNoMemObject;
        private System.Windows.Forms.Label label_ssVDDOvercurrent;
        private System.Windows.Forms.Label label_ssUserPushButton1;
        private System.Windows.Forms.Label label_ssUserPushButton0;
        private System.Windows.Forms.Label label_ssSelfTestPass;
        private System.Windows.Forms.Label label_ssDMATest;
        private System.Windows.Forms.Label label_ssResetReceived;
        private System.Windows.Forms.Label label_ssNoDDS;
        private System.Windows.Forms.Label label_ssVPPOvercurrent;
        private System.Windows.Forms.Label label_ssCLKDATAOvrCurrent;
        private System.Windows.Forms.Label label_ssVDDNotSetable;
        private System.Windows.Forms.Label label_ssVPPNotSetable;
        private System.Windows.Forms.Label label_ssAPPINFUL;
        private System.Windows.Forms.Label label_ssUsingPgmExec;
        private System.Windows.Forms.Label label_ssRun;
        private System.Windows.Forms.Label label_ssHalted;
        private System.Windows.Forms.Label label_ssDbgMode;
        private System.Windows.Forms.Label label_ssEnteringDbg;
        private System.Windows.Forms.Label label_ssProcessCmd;
        private System.Windows.Forms.Label label_ssUnknownExecption;
        private System.Windows.Forms.Label label_ssProgramDbg;
        private System.Windows.Forms.Label label_ssErasingPgmExec;
        private System.Windows.Forms.Label label_ssErasingTest;
        private System.Windows.Forms.Label label_ssErasingIds;
        private System.Windows.Forms.Label label_ssErasingCfgs;
        private System.Windows.Forms.Label label_ssErasingDataEE;
        private System.Windows.Forms.Label label_ssErasingProgram;
        private System.Windows.Forms.Label label_ssStartDevOp;
        private System.Windows.Forms.Label label_ssProgramGoto;
        private System.Windows.Forms.Label label_ssProgramDataEE;
        private System.Windows.Forms.Label label_ssProgramProgram;
        private System.Windows.Forms.Label label_ssBlankPgmExec;
        private System.Windows.Forms.Label label_ssBlankTest;
        private System.Windows.Forms.Label label_ssBlankIds;
        private System.Windows.Forms.Label label_ssBlankCfgs;
        private System.Windows.Forms.Label label_ssBlankDataEE;
        private System.Windows.Forms.Label label_ssBlankProgram;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_ssReadPgmExec;
        private System.Windows.Forms.Label label_ssReadTest;
        private System.Windows.Forms.Label label_ssReadIds;
        private System.Windows.Forms.Label label_ssReadCfgs;
        private System.Windows.Forms.Label label_ssReadDataEE;
        private System.Windows.Forms.Label label_ssReadProgram;
        private System.Windows.Forms.Label label_ssVerifyPgmExec;
        private System.Windows.Forms.Label label_ssVerifyTest;
        private System.Windows.Forms.Label label_ssVerifyIds;
        private System.Windows.Forms.Label label_ssVerifyCfgs;
        private System.Windows.Forms.Label label_ssVerifyDataEE;
        private System.Windows.Forms.Label label_ssVerifyProgram;
        private System.Windows.Forms.Label label_ssProgramPgmExec;
        private System.Windows.Forms.Label label_ssProgramTest;
        private System.Windows.Forms.Label label_ssProgramIds;
        private System.Windows.Forms.Label label_ssProgramCfgs;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_ssCompDevOp;
        private System.Windows.Forms.Label label1;
    }
}
