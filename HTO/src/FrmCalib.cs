/*
 * Lets an operator calibrate an 8-channel by 5-point table of RDAC wiper values held by a
 * FrmLsTstReg and hand it back to that object. The constructor takes the table from
 * lsCtrl.WiperRdacTable. The channel spinner and the cal-position combo pick a cell, and that
 * cell's value is loaded into the scroll bar. Moving the scroll bar drives the live wiper through
 * SetWiperPosition. Set copies the current wiper value into the chosen cell and flags it in
 * _setChannel. Store Values passes the default level, the flags and the table to
 * StoreRdacCalPoints, whose result is exposed through CalUpdate. The scroll bar runs inverted:
 * scroll value is 255 minus the wiper value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace HTO
{
    /// <summary>
    /// This class implements a display for calibrating the Wiper Table entries
    /// at the millivolt calibration points
    /// </summary>
    public class FrmCalib : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Owner object that supplies the caption ID, the wiper table and live wiper control, and
        /// performs the final store.
        /// </summary>
        private FrmLsTstReg          _lsCtrl;
        /// <summary>
        /// Top of the wiper range; scroll and wiper values mirror each other around it, e.g. wiper
        /// 200 shows as scroll 55 (the scroll bar Maximum is also 255).
        /// </summary>
        private const int            MAX_RDAC_VALUE = 255;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox wiperCalPos;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown wiperChannel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.HScrollBar rdacValuePos;
        private System.Windows.Forms.Button btnStoreCal;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox defaultLevel;
        /// <summary>
        /// Row last picked; wiperChannel_ValueChanged, rdacValuePos_ValueChanged and btnSave_Click
        /// refresh it from the spinner, but wiperCalPos_SelectedIndexChanged reads it as it stands.
        /// </summary>
        private int _wiperChan = 0;
        /// <summary>
        /// Wiper value last moved to or loaded; Set writes this value, not a reading from hardware,
        /// into the table.
        /// </summary>
        private int _rdacPosVal = 126;
        /// <summary>
        /// Rows are channels 0-7, matching the spinner maximum of 7; columns are the five cal
        /// points in combo order. The constructor replaces this array with the owner's table.
        /// </summary>
        private ushort[,] _wiperChRdacCal = new ushort[8, 5];
        /// <summary>
        /// Marks the cells written by Set; it is passed with the table to StoreRdacCalPoints.
        /// </summary>
        private bool[,] _setChannel = new bool[8, 5];
        /// <summary>
        /// Stays false until construction ends so that setting the scroll bar in InitializeControls
        /// does not move the hardware wiper.
        /// </summary>
        private bool _doEvent = false;
        /// <summary>
        /// Result of the last StoreRdacCalPoints call; stays false if Store Values was never
        /// pressed or threw first.
        /// </summary>
        private bool _calUpdate = false;
        private FrmLsTstReg.CAL_MV_LEVEL _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_100_MV;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public FrmCalib(FrmLsTstReg lsCtrl)
        {
            //  Required to initialize variables
            InitializeComponent();
            // VPLabel is shown as three hex digits, e.g. 0x1A becomes 01A.
            this.Text = string.Format("ID: {0:X3}",lsCtrl.VPLabel) + "-" + lsCtrl.ConnTypeName + " Wiper Calib.";
            _lsCtrl = lsCtrl;
            _wiperChRdacCal = lsCtrl.WiperRdacTable;

            // Must run after the table is assigned: setting SelectedIndex there raises
            // wiperCalPos_SelectedIndexChanged, which reads _wiperChRdacCal.
            InitializeControls();
            // From here on, every scroll bar change, including those caused by channel or
            // cal-point changes, reaches SetWiperPosition.
            _doEvent = true;
        }
        

        /// <summary>
        /// This method updates the altered LeftStd Identifier
        /// string in control.
        /// </summary>
        public void UpdateIdentifier()
        {
            // Rebuilds the caption the same way as the constructor, for use after the owner's ID
            // or connection name changes.
            this.Text = string.Format("ID: {0:X3}",_lsCtrl.VPLabel) + "-" + _lsCtrl.ConnTypeName + " Wiper Calib.";
        }

        /// <summary>
        /// This property is used to check to see if any changes was
        /// made to this wiper table. If changes are made to this table
        /// then all of the wiper values for this left standard must be
        /// recalculated and written to the left standard.
        /// </summary>
        public bool CalUpdate
        {
            get {
                return _calUpdate;
            }
        }

        /// <summary>
        /// This property is used to fetch the wiper table for a 
        /// left standard.
        /// </summary>
        public ushort[,] TheTable
        {
            get {
                // Returns the array this form edits, so the caller sees every Set made here.
                return _wiperChRdacCal;
            }
        }
        /// <summary>
        /// This method initializes the combobox, then sets the cal
        /// point selection to zero
        /// </summary>
        private void InitializeControls()
        {

            string[] rdacCalPointSelection = { "200mV", "400mV", "600mV", "800mV", "1000mV"};
            for (int i = 0; i < rdacCalPointSelection.Length; i++)
                wiperCalPos.Items.Add(rdacCalPointSelection[i]);
            // Raises wiperCalPos_SelectedIndexChanged, which already loads column 0 for channel 0;
            // the next two lines set the same values directly.
            wiperCalPos.SelectedIndex = 0;
            _rdacPosVal = _wiperChRdacCal[0, 0];
            rdacValuePos.Value = (MAX_RDAC_VALUE - _rdacPosVal);
        }

        /// <summary>
        /// This method records the RDAC value for the selected channel
        /// at the selected cal point
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try {
                // With no selection (index -1) the method returns before anything is recorded.
                switch (wiperCalPos.SelectedIndex)
                {
                    case 0:
                        _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_100_MV;
                        break;
                    case 1:
                        _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_200_MV;
                        break;
                    case 2: 
                        _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_300_MV;
                        break;
                    case 3:
                        _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_400_MV;
                        break;
                    case 4:
                        _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_500_MV;
                        break;
                    default:
                        return;
                }   
                _wiperChan = (int)wiperChannel.Value;
                // Example: with scroll at 55 on channel 3 at 400mV, 200 is stored in cell [3,1].
                _wiperChRdacCal[_wiperChan, wiperCalPos.SelectedIndex] = (ushort)_rdacPosVal;
                _setChannel[_wiperChan, wiperCalPos.SelectedIndex] = true;
            }
            catch(Exception ex)
            {   
                SystemError(ex);
            }
        }

        /// <summary>
        /// This method changes the output level of the RDAC
        /// </summary>
        private void rdacValuePos_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_doEvent) return;
            try {
                _wiperChan = (int)wiperChannel.Value;
                // Inverts the scroll position, e.g. scroll 55 gives wiper 200, and pushes it to
                // the hardware at once.
                _rdacPosVal = MAX_RDAC_VALUE - rdacValuePos.Value;
            
                _lsCtrl.SetWiperPosition(_wiperChan, _rdacPosVal);
            }
            catch(Exception ex)
            {
                SystemError(ex);
            }
            
        }

        /// <summary>
        /// This routine sends the control to LeftStd to record the calibration
        /// changes.
        /// </summary>
        private void btnStoreCal_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text; the catch reports it and
                // _calUpdate keeps its earlier value.
                int stdLevel = Convert.ToInt32(defaultLevel.Text);
                _calUpdate = _lsCtrl.StoreRdacCalPoints(stdLevel, _setChannel, _wiperChRdacCal);
            }
            catch (Exception ex)
            {   
                SystemError(ex);
            }
        }

        /// <summary>
        /// This method updates the spin control with the radac
        /// whenever a new voltage selection is made
        /// </summary>
        private void wiperCalPos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int val = 0;
            int calIdx = 0;
            // Maps the combo index to a table column; an index outside 0-4 leaves the scroll bar
            // unchanged.
            switch (wiperCalPos.SelectedIndex)
            {

                case 0:
                    _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_100_MV;
                    calIdx = 0;
                    break;
                case 1:
                    _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_200_MV;
                    calIdx = 1;
                    break;
                case 2:
                    calIdx = 2;
                    _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_300_MV;
                    break;
                case 3:
                    calIdx = 3;
                    _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_400_MV;
                    break;
                case 4:
                    calIdx = 4;
                    _posLevel = FrmLsTstReg.CAL_MV_LEVEL.OUT_500_MV;
                    break;
                default:
                    return;
            }
            // Reads the row from _wiperChan as last set, not from the spinner.
            val = _wiperChRdacCal[_wiperChan,calIdx];  
            _rdacPosVal = val;
            // When this changes the scroll value, rdacValuePos_ValueChanged fires, so after
            // construction picking a cal point also drives the wiper to the stored value.
            rdacValuePos.Value = Math.Abs(val - MAX_RDAC_VALUE);

        }

        /// <summary>
        /// This routine will be executed if there is a failure somewhere in the system
        /// </summary>
        private void SystemError(Exception e)
        {
            // TargetSite names the method that threw; the box is captioned CALIB.
            MessageBox.Show(string.Format("Exception: {0} in method {1}", e.Message, e.TargetSite), "CALIB", MessageBoxButtons.OK);	
        }

        /// <summary>
        /// Switching channel loads that channel's value for the current cal point; any resulting
        /// scroll change moves the new channel's wiper through rdacValuePos_ValueChanged.
        /// </summary>
        private void wiperChannel_ValueChanged(object sender, System.EventArgs e)
        {
            int val = 0;
            int calIdx = wiperCalPos.SelectedIndex; 
            _wiperChan = (int)wiperChannel.Value;
            // Cal position text that matches no item leaves no column to load.
            if (calIdx < 0)
                return;

            val = _wiperChRdacCal[_wiperChan, calIdx];
            _rdacPosVal = val;
            rdacValuePos.Value = Math.Abs(val - MAX_RDAC_VALUE);
        }

        /// <summary>
        /// Routine to dispose resources used by form
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This routine is form layout generated by designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalib));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.defaultLevel = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.rdacValuePos = new System.Windows.Forms.HScrollBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.wiperCalPos = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.wiperChannel = new System.Windows.Forms.NumericUpDown();
            this.btnStoreCal = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wiperChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(5, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 205);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wiper Control";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.defaultLevel);
            this.groupBox5.Location = new System.Drawing.Point(27, 72);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(258, 52);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Default Test Level all Channels";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "mV";
            // 
            // defaultLevel
            // 
            this.defaultLevel.Location = new System.Drawing.Point(28, 23);
            this.defaultLevel.MaxLength = 4;
            this.defaultLevel.Name = "defaultLevel";
            this.defaultLevel.Size = new System.Drawing.Size(42, 20);
            this.defaultLevel.TabIndex = 0;
            this.defaultLevel.Text = "450";
            this.defaultLevel.WordWrap = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdacValuePos);
            this.groupBox4.Location = new System.Drawing.Point(27, 127);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(258, 53);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Output Level";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(80, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(35, 21);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Set";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rdacValuePos
            // 
            this.rdacValuePos.Location = new System.Drawing.Point(12, 18);
            this.rdacValuePos.Maximum = 255;
            this.rdacValuePos.Name = "rdacValuePos";
            this.rdacValuePos.Size = new System.Drawing.Size(234, 20);
            this.rdacValuePos.TabIndex = 4;
            this.rdacValuePos.TabStop = true;
            this.rdacValuePos.ValueChanged += new System.EventHandler(this.rdacValuePos_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.wiperCalPos);
            this.groupBox3.Location = new System.Drawing.Point(156, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(129, 47);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Cal Position";
            // 
            // wiperCalPos
            // 
            this.wiperCalPos.FormattingEnabled = true;
            this.wiperCalPos.Location = new System.Drawing.Point(14, 19);
            this.wiperCalPos.Name = "wiperCalPos";
            this.wiperCalPos.Size = new System.Drawing.Size(100, 21);
            this.wiperCalPos.TabIndex = 2;
            this.wiperCalPos.SelectedIndexChanged += new System.EventHandler(this.wiperCalPos_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.wiperChannel);
            this.groupBox2.Location = new System.Drawing.Point(27, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(123, 47);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Channel";
            // 
            // wiperChannel
            // 
            this.wiperChannel.Location = new System.Drawing.Point(28, 17);
            this.wiperChannel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.wiperChannel.Name = "wiperChannel";
            this.wiperChannel.Size = new System.Drawing.Size(42, 20);
            this.wiperChannel.TabIndex = 0;
            this.wiperChannel.ValueChanged += new System.EventHandler(this.wiperChannel_ValueChanged);
            // 
            // btnStoreCal
            // 
            this.btnStoreCal.Location = new System.Drawing.Point(118, 210);
            this.btnStoreCal.Name = "btnStoreCal";
            this.btnStoreCal.Size = new System.Drawing.Size(63, 37);
            this.btnStoreCal.TabIndex = 6;
            this.btnStoreCal.Text = "Store Values";
            this.btnStoreCal.UseVisualStyleBackColor = true;
            this.btnStoreCal.Click += new System.EventHandler(this.btnStoreCal_Click);
            // 
            // FrmCalib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 251);
            this.Controls.Add(this.btnStoreCal);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(319, 289);
            this.Name = "FrmCalib";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wiperChannel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
