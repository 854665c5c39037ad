namespace Gardadex.SerialBus.Controls
{
    partial class DOUT24Control
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_inputsLabel = new System.Windows.Forms.Label();
            this.m_reader8 = new System.Windows.Forms.CheckBox();
            this.m_reader7 = new System.Windows.Forms.CheckBox();
            this.m_reader6 = new System.Windows.Forms.CheckBox();
            this.m_reader5 = new System.Windows.Forms.CheckBox();
            this.m_reader4 = new System.Windows.Forms.CheckBox();
            this.m_reader3 = new System.Windows.Forms.CheckBox();
            this.m_reader2 = new System.Windows.Forms.CheckBox();
            this.m_reader1 = new System.Windows.Forms.CheckBox();
            this.m_outputsLabel = new System.Windows.Forms.Label();
            this.m_switch8 = new System.Windows.Forms.CheckBox();
            this.m_switch7 = new System.Windows.Forms.CheckBox();
            this.m_switch6 = new System.Windows.Forms.CheckBox();
            this.m_switch5 = new System.Windows.Forms.CheckBox();
            this.m_switch4 = new System.Windows.Forms.CheckBox();
            this.m_switch3 = new System.Windows.Forms.CheckBox();
            this.m_switch2 = new System.Windows.Forms.CheckBox();
            this.m_switch1 = new System.Windows.Forms.CheckBox();
            this.m_moduleLabel = new System.Windows.Forms.Label();
            this.m_moduleIDTextBox = new System.Windows.Forms.TextBox();
            this.m_defaultStateLabel = new System.Windows.Forms.Label();
            this.m_defaultState8 = new System.Windows.Forms.CheckBox();
            this.m_defaultState7 = new System.Windows.Forms.CheckBox();
            this.m_defaultState6 = new System.Windows.Forms.CheckBox();
            this.m_defaultState5 = new System.Windows.Forms.CheckBox();
            this.m_defaultState4 = new System.Windows.Forms.CheckBox();
            this.m_defaultState3 = new System.Windows.Forms.CheckBox();
            this.m_defaultState2 = new System.Windows.Forms.CheckBox();
            this.m_defaultState1 = new System.Windows.Forms.CheckBox();
            this.m_switch16 = new System.Windows.Forms.CheckBox();
            this.m_switch15 = new System.Windows.Forms.CheckBox();
            this.m_switch14 = new System.Windows.Forms.CheckBox();
            this.m_switch13 = new System.Windows.Forms.CheckBox();
            this.m_switch12 = new System.Windows.Forms.CheckBox();
            this.m_switch11 = new System.Windows.Forms.CheckBox();
            this.m_switch10 = new System.Windows.Forms.CheckBox();
            this.m_switch9 = new System.Windows.Forms.CheckBox();
            this.m_switch24 = new System.Windows.Forms.CheckBox();
            this.m_switch23 = new System.Windows.Forms.CheckBox();
            this.m_switch22 = new System.Windows.Forms.CheckBox();
            this.m_switch21 = new System.Windows.Forms.CheckBox();
            this.m_switch20 = new System.Windows.Forms.CheckBox();
            this.m_switch19 = new System.Windows.Forms.CheckBox();
            this.m_switch18 = new System.Windows.Forms.CheckBox();
            this.m_switch17 = new System.Windows.Forms.CheckBox();
            this.m_reader12 = new System.Windows.Forms.CheckBox();
            this.m_reader11 = new System.Windows.Forms.CheckBox();
            this.m_reader10 = new System.Windows.Forms.CheckBox();
            this.m_reader9 = new System.Windows.Forms.CheckBox();
            this.m_defaultState16 = new System.Windows.Forms.CheckBox();
            this.m_defaultState15 = new System.Windows.Forms.CheckBox();
            this.m_defaultState14 = new System.Windows.Forms.CheckBox();
            this.m_defaultState13 = new System.Windows.Forms.CheckBox();
            this.m_defaultState12 = new System.Windows.Forms.CheckBox();
            this.m_defaultState11 = new System.Windows.Forms.CheckBox();
            this.m_defaultState10 = new System.Windows.Forms.CheckBox();
            this.m_defaultState9 = new System.Windows.Forms.CheckBox();
            this.m_defaultState24 = new System.Windows.Forms.CheckBox();
            this.m_defaultState23 = new System.Windows.Forms.CheckBox();
            this.m_defaultState22 = new System.Windows.Forms.CheckBox();
            this.m_defaultState21 = new System.Windows.Forms.CheckBox();
            this.m_defaultState20 = new System.Windows.Forms.CheckBox();
            this.m_defaultState19 = new System.Windows.Forms.CheckBox();
            this.m_defaultState18 = new System.Windows.Forms.CheckBox();
            this.m_defaultState17 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_inputsLabel
            // 
            this.m_inputsLabel.AutoSize = true;
            this.m_inputsLabel.Location = new System.Drawing.Point(77, 39);
            this.m_inputsLabel.Name = "m_inputsLabel";
            this.m_inputsLabel.Size = new System.Drawing.Size(26, 13);
            this.m_inputsLabel.TabIndex = 67;
            this.m_inputsLabel.Text = "In";
            // 
            // m_reader8
            // 
            this.m_reader8.AutoCheck = false;
            this.m_reader8.AutoSize = true;
            this.m_reader8.Location = new System.Drawing.Point(80, 195);
            this.m_reader8.Name = "m_reader8";
            this.m_reader8.Size = new System.Drawing.Size(15, 14);
            this.m_reader8.TabIndex = 66;
            this.m_reader8.UseVisualStyleBackColor = true;
            // 
            // m_reader7
            // 
            this.m_reader7.AutoCheck = false;
            this.m_reader7.AutoSize = true;
            this.m_reader7.Location = new System.Drawing.Point(80, 175);
            this.m_reader7.Name = "m_reader7";
            this.m_reader7.Size = new System.Drawing.Size(15, 14);
            this.m_reader7.TabIndex = 65;
            this.m_reader7.UseVisualStyleBackColor = true;
            // 
            // m_reader6
            // 
            this.m_reader6.AutoCheck = false;
            this.m_reader6.AutoSize = true;
            this.m_reader6.Location = new System.Drawing.Point(80, 155);
            this.m_reader6.Name = "m_reader6";
            this.m_reader6.Size = new System.Drawing.Size(15, 14);
            this.m_reader6.TabIndex = 64;
            this.m_reader6.UseVisualStyleBackColor = true;
            // 
            // m_reader5
            // 
            this.m_reader5.AutoCheck = false;
            this.m_reader5.AutoSize = true;
            this.m_reader5.Location = new System.Drawing.Point(80, 135);
            this.m_reader5.Name = "m_reader5";
            this.m_reader5.Size = new System.Drawing.Size(15, 14);
            this.m_reader5.TabIndex = 63;
            this.m_reader5.UseVisualStyleBackColor = true;
            // 
            // m_reader4
            // 
            this.m_reader4.AutoCheck = false;
            this.m_reader4.AutoSize = true;
            this.m_reader4.Location = new System.Drawing.Point(80, 115);
            this.m_reader4.Name = "m_reader4";
            this.m_reader4.Size = new System.Drawing.Size(15, 14);
            this.m_reader4.TabIndex = 62;
            this.m_reader4.UseVisualStyleBackColor = true;
            // 
            // m_reader3
            // 
            this.m_reader3.AutoCheck = false;
            this.m_reader3.AutoSize = true;
            this.m_reader3.Location = new System.Drawing.Point(80, 95);
            this.m_reader3.Name = "m_reader3";
            this.m_reader3.Size = new System.Drawing.Size(15, 14);
            this.m_reader3.TabIndex = 61;
            this.m_reader3.UseVisualStyleBackColor = true;
            // 
            // m_reader2
            // 
            this.m_reader2.AutoCheck = false;
            this.m_reader2.AutoSize = true;
            this.m_reader2.Location = new System.Drawing.Point(80, 75);
            this.m_reader2.Name = "m_reader2";
            this.m_reader2.Size = new System.Drawing.Size(15, 14);
            this.m_reader2.TabIndex = 60;
            this.m_reader2.UseVisualStyleBackColor = true;
            // 
            // m_reader1
            // 
            this.m_reader1.AutoCheck = false;
            this.m_reader1.AutoSize = true;
            this.m_reader1.Location = new System.Drawing.Point(80, 55);
            this.m_reader1.Name = "m_reader1";
            this.m_reader1.Size = new System.Drawing.Size(15, 14);
            this.m_reader1.TabIndex = 59;
            this.m_reader1.UseVisualStyleBackColor = true;
            // 
            // m_outputsLabel
            // 
            this.m_outputsLabel.AutoSize = true;
            this.m_outputsLabel.Location = new System.Drawing.Point(1, 39);
            this.m_outputsLabel.Name = "m_outputsLabel";
            this.m_outputsLabel.Size = new System.Drawing.Size(24, 13);
            this.m_outputsLabel.TabIndex = 58;
            this.m_outputsLabel.Text = "Out";
            // 
            // m_switch8
            // 
            this.m_switch8.AutoSize = true;
            this.m_switch8.Location = new System.Drawing.Point(4, 195);
            this.m_switch8.Name = "m_switch8";
            this.m_switch8.Size = new System.Drawing.Size(15, 14);
            this.m_switch8.TabIndex = 57;
            this.m_switch8.UseVisualStyleBackColor = true;
            // 
            // m_switch7
            // 
            this.m_switch7.AutoSize = true;
            this.m_switch7.Location = new System.Drawing.Point(4, 175);
            this.m_switch7.Name = "m_switch7";
            this.m_switch7.Size = new System.Drawing.Size(15, 14);
            this.m_switch7.TabIndex = 56;
            this.m_switch7.UseVisualStyleBackColor = true;
            // 
            // m_switch6
            // 
            this.m_switch6.AutoSize = true;
            this.m_switch6.Location = new System.Drawing.Point(4, 155);
            this.m_switch6.Name = "m_switch6";
            this.m_switch6.Size = new System.Drawing.Size(15, 14);
            this.m_switch6.TabIndex = 55;
            this.m_switch6.UseVisualStyleBackColor = true;
            // 
            // m_switch5
            // 
            this.m_switch5.AutoSize = true;
            this.m_switch5.Location = new System.Drawing.Point(4, 135);
            this.m_switch5.Name = "m_switch5";
            this.m_switch5.Size = new System.Drawing.Size(15, 14);
            this.m_switch5.TabIndex = 54;
            this.m_switch5.UseVisualStyleBackColor = true;
            // 
            // m_switch4
            // 
            this.m_switch4.AutoSize = true;
            this.m_switch4.Location = new System.Drawing.Point(4, 115);
            this.m_switch4.Name = "m_switch4";
            this.m_switch4.Size = new System.Drawing.Size(15, 14);
            this.m_switch4.TabIndex = 53;
            this.m_switch4.UseVisualStyleBackColor = true;
            // 
            // m_switch3
            // 
            this.m_switch3.AutoSize = true;
            this.m_switch3.Location = new System.Drawing.Point(4, 95);
            this.m_switch3.Name = "m_switch3";
            this.m_switch3.Size = new System.Drawing.Size(15, 14);
            this.m_switch3.TabIndex = 52;
            this.m_switch3.UseVisualStyleBackColor = true;
            // 
            // m_switch2
            // 
            this.m_switch2.AutoSize = true;
            this.m_switch2.Location = new System.Drawing.Point(4, 75);
            this.m_switch2.Name = "m_switch2";
            this.m_switch2.Size = new System.Drawing.Size(15, 14);
            this.m_switch2.TabIndex = 51;
            this.m_switch2.UseVisualStyleBackColor = true;
            // 
            // m_switch1
            // 
            this.m_switch1.AutoSize = true;
            this.m_switch1.Location = new System.Drawing.Point(4, 55);
            this.m_switch1.Name = "m_switch1";
            this.m_switch1.Size = new System.Drawing.Size(15, 14);
            this.m_switch1.TabIndex = 50;
            this.m_switch1.UseVisualStyleBackColor = true;
            // 
            // m_moduleLabel
            // 
            this.m_moduleLabel.AutoSize = true;
            this.m_moduleLabel.Location = new System.Drawing.Point(42, 8);
            this.m_moduleLabel.Name = "m_moduleLabel";
            this.m_moduleLabel.Size = new System.Drawing.Size(56, 13);
            this.m_moduleLabel.TabIndex = 49;
            this.m_moduleLabel.Text = "Module";
            // 
            // m_moduleIDTextBox
            // 
            this.m_moduleIDTextBox.Location = new System.Drawing.Point(4, 5);
            this.m_moduleIDTextBox.Name = "m_moduleIDTextBox";
            this.m_moduleIDTextBox.ReadOnly = true;
            this.m_moduleIDTextBox.Size = new System.Drawing.Size(32, 20);
            this.m_moduleIDTextBox.TabIndex = 48;
            this.m_moduleIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_defaultStateLabel
            // 
            this.m_defaultStateLabel.Location = new System.Drawing.Point(130, 26);
            this.m_defaultStateLabel.Name = "m_defaultStateLabel";
            this.m_defaultStateLabel.Size = new System.Drawing.Size(41, 26);
            this.m_defaultStateLabel.TabIndex = 76;
            this.m_defaultStateLabel.Text = "Default State";
            // 
            // m_defaultState8
            // 
            this.m_defaultState8.AutoSize = true;
            this.m_defaultState8.Location = new System.Drawing.Point(133, 195);
            this.m_defaultState8.Name = "m_defaultState8";
            this.m_defaultState8.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState8.TabIndex = 75;
            this.m_defaultState8.UseVisualStyleBackColor = true;
            // 
            // m_defaultState7
            // 
            this.m_defaultState7.AutoSize = true;
            this.m_defaultState7.Location = new System.Drawing.Point(133, 175);
            this.m_defaultState7.Name = "m_defaultState7";
            this.m_defaultState7.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState7.TabIndex = 74;
            this.m_defaultState7.UseVisualStyleBackColor = true;
            // 
            // m_defaultState6
            // 
            this.m_defaultState6.AutoSize = true;
            this.m_defaultState6.Location = new System.Drawing.Point(133, 155);
            this.m_defaultState6.Name = "m_defaultState6";
            this.m_defaultState6.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState6.TabIndex = 73;
            this.m_defaultState6.UseVisualStyleBackColor = true;
            // 
            // m_defaultState5
            // 
            this.m_defaultState5.AutoSize = true;
            this.m_defaultState5.Location = new System.Drawing.Point(133, 135);
            this.m_defaultState5.Name = "m_defaultState5";
            this.m_defaultState5.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState5.TabIndex = 72;
            this.m_defaultState5.UseVisualStyleBackColor = true;
            // 
            // m_defaultState4
            // 
            this.m_defaultState4.AutoSize = true;
            this.m_defaultState4.Location = new System.Drawing.Point(133, 115);
            this.m_defaultState4.Name = "m_defaultState4";
            this.m_defaultState4.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState4.TabIndex = 71;
            this.m_defaultState4.UseVisualStyleBackColor = true;
            // 
            // m_defaultState3
            // 
            this.m_defaultState3.AutoSize = true;
            this.m_defaultState3.Location = new System.Drawing.Point(133, 95);
            this.m_defaultState3.Name = "m_defaultState3";
            this.m_defaultState3.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState3.TabIndex = 70;
            this.m_defaultState3.UseVisualStyleBackColor = true;
            // 
            // m_defaultState2
            // 
            this.m_defaultState2.AutoSize = true;
            this.m_defaultState2.Location = new System.Drawing.Point(133, 75);
            this.m_defaultState2.Name = "m_defaultState2";
            this.m_defaultState2.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState2.TabIndex = 69;
            this.m_defaultState2.UseVisualStyleBackColor = true;
            // 
            // m_defaultState1
            // 
            this.m_defaultState1.AutoSize = true;
            this.m_defaultState1.Location = new System.Drawing.Point(133, 55);
            this.m_defaultState1.Name = "m_defaultState1";
            this.m_defaultState1.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState1.TabIndex = 68;
            this.m_defaultState1.UseVisualStyleBackColor = true;
            // 
            // m_switch16
            // 
            this.m_switch16.AutoSize = true;
            this.m_switch16.Location = new System.Drawing.Point(25, 195);
            this.m_switch16.Name = "m_switch16";
            this.m_switch16.Size = new System.Drawing.Size(15, 14);
            this.m_switch16.TabIndex = 84;
            this.m_switch16.UseVisualStyleBackColor = true;
            // 
            // m_switch15
            // 
            this.m_switch15.AutoSize = true;
            this.m_switch15.Location = new System.Drawing.Point(25, 175);
            this.m_switch15.Name = "m_switch15";
            this.m_switch15.Size = new System.Drawing.Size(15, 14);
            this.m_switch15.TabIndex = 83;
            this.m_switch15.UseVisualStyleBackColor = true;
            // 
            // m_switch14
            // 
            this.m_switch14.AutoSize = true;
            this.m_switch14.Location = new System.Drawing.Point(25, 155);
            this.m_switch14.Name = "m_switch14";
            this.m_switch14.Size = new System.Drawing.Size(15, 14);
            this.m_switch14.TabIndex = 82;
            this.m_switch14.UseVisualStyleBackColor = true;
            // 
            // m_switch13
            // 
            this.m_switch13.AutoSize = true;
            this.m_switch13.Location = new System.Drawing.Point(25, 135);
            this.m_switch13.Name = "m_switch13";
            this.m_switch13.Size = new System.Drawing.Size(15, 14);
            this.m_switch13.TabIndex = 81;
            this.m_switch13.UseVisualStyleBackColor = true;
            // 
            // m_switch12
            // 
            this.m_switch12.AutoSize = true;
            this.m_switch12.Location = new System.Drawing.Point(25, 115);
            this.m_switch12.Name = "m_switch12";
            this.m_switch12.Size = new System.Drawing.Size(15, 14);
            this.m_switch12.TabIndex = 80;
            this.m_switch12.UseVisualStyleBackColor = true;
            // 
            // m_switch11
            // 
            this.m_switch11.AutoSize = true;
            this.m_switch11.Location = new System.Drawing.Point(25, 95);
            this.m_switch11.Name = "m_switch11";
            this.m_switch11.Size = new System.Drawing.Size(15, 14);
            this.m_switch11.TabIndex = 79;
            this.m_switch11.UseVisualStyleBackColor = true;
            // 
            // m_switch10
            // 
            this.m_switch10.AutoSize = true;
            this.m_switch10.Location = new System.Drawing.Point(25, 75);
            this.m_switch10.Name = "m_switch10";
            this.m_switch10.Size = new System.Drawing.Size(15, 14);
            this.m_switch10.TabIndex = 78;
            this.m_switch10.UseVisualStyleBackColor = true;
            // 
            // m_switch9
            // 
            this.m_switch9.AutoSize = true;
            this.m_switch9.Location = new System.Drawing.Point(25, 55);
            this.m_switch9.Name = "m_switch9";
            this.m_switch9.Size = new System.Drawing.Size(15, 14);
            this.m_switch9.TabIndex = 77;
            this.m_switch9.UseVisualStyleBackColor = true;
            // 
            // m_switch24
            // 
            this.m_switch24.AutoSize = true;
            this.m_switch24.Location = new System.Drawing.Point(46, 195);
            this.m_switch24.Name = "m_switch24";
            this.m_switch24.Size = new System.Drawing.Size(15, 14);
            this.m_switch24.TabIndex = 92;
            this.m_switch24.UseVisualStyleBackColor = true;
            // 
            // m_switch23
            // 
            this.m_switch23.AutoSize = true;
            this.m_switch23.Location = new System.Drawing.Point(46, 175);
            this.m_switch23.Name = "m_switch23";
            this.m_switch23.Size = new System.Drawing.Size(15, 14);
            this.m_switch23.TabIndex = 91;
            this.m_switch23.UseVisualStyleBackColor = true;
            // 
            // m_switch22
            // 
            this.m_switch22.AutoSize = true;
            this.m_switch22.Location = new System.Drawing.Point(46, 155);
            this.m_switch22.Name = "m_switch22";
            this.m_switch22.Size = new System.Drawing.Size(15, 14);
            this.m_switch22.TabIndex = 90;
            this.m_switch22.UseVisualStyleBackColor = true;
            // 
            // m_switch21
            // 
            this.m_switch21.AutoSize = true;
            this.m_switch21.Location = new System.Drawing.Point(46, 135);
            this.m_switch21.Name = "m_switch21";
            this.m_switch21.Size = new System.Drawing.Size(15, 14);
            this.m_switch21.TabIndex = 89;
            this.m_switch21.UseVisualStyleBackColor = true;
            // 
            // m_switch20
            // 
            this.m_switch20.AutoSize = true;
            this.m_switch20.Location = new System.Drawing.Point(46, 115);
            this.m_switch20.Name = "m_switch20";
            this.m_switch20.Size = new System.Drawing.Size(15, 14);
            this.m_switch20.TabIndex = 88;
            this.m_switch20.UseVisualStyleBackColor = true;
            // 
            // m_switch19
            // 
            this.m_switch19.AutoSize = true;
            this.m_switch19.Location = new System.Drawing.Point(46, 95);
            this.m_switch19.Name = "m_switch19";
            this.m_switch19.Size = new System.Drawing.Size(15, 14);
            this.m_switch19.TabIndex = 87;
            this.m_switch19.UseVisualStyleBackColor = true;
            // 
            // m_switch18
            // 
            this.m_switch18.AutoSize = true;
            this.m_switch18.Location = new System.Drawing.Point(46, 75);
            this.m_switch18.Name = "m_switch18";
            this.m_switch18.Size = new System.Drawing.Size(15, 14);
            this.m_switch18.TabIndex = 86;
            this.m_switch18.UseVisualStyleBackColor = true;
            // 
            // m_switch17
            // 
            this.m_switch17.AutoSize = true;
            this.m_switch17.Location = new System.Drawing.Point(46, 55);
            this.m_switch17.Name = "m_switch17";
            this.m_switch17.Size = new System.Drawing.Size(15, 14);
            this.m_switch17.TabIndex = 85;
            this.m_switch17.UseVisualStyleBackColor = true;
            // 
            // m_reader12
            // 
            this.m_reader12.AutoCheck = false;
            this.m_reader12.AutoSize = true;
            this.m_reader12.Location = new System.Drawing.Point(101, 115);
            this.m_reader12.Name = "m_reader12";
            this.m_reader12.Size = new System.Drawing.Size(15, 14);
            this.m_reader12.TabIndex = 96;
            this.m_reader12.UseVisualStyleBackColor = true;
            // 
            // m_reader11
            // 
            this.m_reader11.AutoCheck = false;
            this.m_reader11.AutoSize = true;
            this.m_reader11.Location = new System.Drawing.Point(101, 95);
            this.m_reader11.Name = "m_reader11";
            this.m_reader11.Size = new System.Drawing.Size(15, 14);
            this.m_reader11.TabIndex = 95;
            this.m_reader11.UseVisualStyleBackColor = true;
            // 
            // m_reader10
            // 
            this.m_reader10.AutoCheck = false;
            this.m_reader10.AutoSize = true;
            this.m_reader10.Location = new System.Drawing.Point(101, 75);
            this.m_reader10.Name = "m_reader10";
            this.m_reader10.Size = new System.Drawing.Size(15, 14);
            this.m_reader10.TabIndex = 94;
            this.m_reader10.UseVisualStyleBackColor = true;
            // 
            // m_reader9
            // 
            this.m_reader9.AutoCheck = false;
            this.m_reader9.AutoSize = true;
            this.m_reader9.Location = new System.Drawing.Point(101, 55);
            this.m_reader9.Name = "m_reader9";
            this.m_reader9.Size = new System.Drawing.Size(15, 14);
            this.m_reader9.TabIndex = 93;
            this.m_reader9.UseVisualStyleBackColor = true;
            // 
            // m_defaultState16
            // 
            this.m_defaultState16.AutoSize = true;
            this.m_defaultState16.Location = new System.Drawing.Point(154, 195);
            this.m_defaultState16.Name = "m_defaultState16";
            this.m_defaultState16.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState16.TabIndex = 108;
            this.m_defaultState16.UseVisualStyleBackColor = true;
            // 
            // m_defaultState15
            // 
            this.m_defaultState15.AutoSize = true;
            this.m_defaultState15.Location = new System.Drawing.Point(154, 175);
            this.m_defaultState15.Name = "m_defaultState15";
            this.m_defaultState15.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState15.TabIndex = 107;
            this.m_defaultState15.UseVisualStyleBackColor = true;
            // 
            // m_defaultState14
            // 
            this.m_defaultState14.AutoSize = true;
            this.m_defaultState14.Location = new System.Drawing.Point(154, 155);
            this.m_defaultState14.Name = "m_defaultState14";
            this.m_defaultState14.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState14.TabIndex = 106;
            this.m_defaultState14.UseVisualStyleBackColor = true;
            // 
            // m_defaultState13
            // 
            this.m_defaultState13.AutoSize = true;
            this.m_defaultState13.Location = new System.Drawing.Point(154, 135);
            this.m_defaultState13.Name = "m_defaultState13";
            this.m_defaultState13.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState13.TabIndex = 105;
            this.m_defaultState13.UseVisualStyleBackColor = true;
            // 
            // m_defaultState12
            // 
            this.m_defaultState12.AutoSize = true;
            this.m_defaultState12.Location = new System.Drawing.Point(154, 115);
            this.m_defaultState12.Name = "m_defaultState12";
            this.m_defaultState12.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState12.TabIndex = 104;
            this.m_defaultState12.UseVisualStyleBackColor = true;
            // 
            // m_defaultState11
            // 
            this.m_defaultState11.AutoSize = true;
            this.m_defaultState11.Location = new System.Drawing.Point(154, 95);
            this.m_defaultState11.Name = "m_defaultState11";
            this.m_defaultState11.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState11.TabIndex = 103;
            this.m_defaultState11.UseVisualStyleBackColor = true;
            // 
            // m_defaultState10
            // 
            this.m_defaultState10.AutoSize = true;
            this.m_defaultState10.Location = new System.Drawing.Point(154, 75);
            this.m_defaultState10.Name = "m_defaultState10";
            this.m_defaultState10.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState10.TabIndex = 102;
            this.m_defaultState10.UseVisualStyleBackColor = true;
            // 
            // m_defaultState9
            // 
            this.m_defaultState9.AutoSize = true;
            this.m_defaultState9.Location = new System.Drawing.Point(154, 55);
            this.m_defaultState9.Name = "m_defaultState9";
            this.m_defaultState9.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState9.TabIndex = 101;
            this.m_defaultState9.UseVisualStyleBackColor = true;
            // 
            // m_defaultState24
            // 
            this.m_defaultState24.AutoSize = true;
            this.m_defaultState24.Location = new System.Drawing.Point(175, 195);
            this.m_defaultState24.Name = "m_defaultState24";
            this.m_defaultState24.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState24.TabIndex = 116;
            this.m_defaultState24.UseVisualStyleBackColor = true;
            // 
            // m_defaultState23
            // 
            this.m_defaultState23.AutoSize = true;
            this.m_defaultState23.Location = new System.Drawing.Point(175, 175);
            this.m_defaultState23.Name = "m_defaultState23";
            this.m_defaultState23.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState23.TabIndex = 115;
            this.m_defaultState23.UseVisualStyleBackColor = true;
            // 
            // m_defaultState22
            // 
            this.m_defaultState22.AutoSize = true;
            this.m_defaultState22.Location = new System.Drawing.Point(175, 155);
            this.m_defaultState22.Name = "m_defaultState22";
            this.m_defaultState22.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState22.TabIndex = 114;
            this.m_defaultState22.UseVisualStyleBackColor = true;
            // 
            // m_defaultState21
            // 
            this.m_defaultState21.AutoSize = true;
            this.m_defaultState21.Location = new System.Drawing.Point(175, 135);
            this.m_defaultState21.Name = "m_defaultState21";
            this.m_defaultState21.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState21.TabIndex = 113;
            this.m_defaultState21.UseVisualStyleBackColor = true;
            // 
            // m_defaultState20
            // 
            this.m_defaultState20.AutoSize = true;
            this.m_defaultState20.Location = new System.Drawing.Point(175, 115);
            this.m_defaultState20.Name = "m_defaultState20";
            this.m_defaultState20.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState20.TabIndex = 112;
            this.m_defaultState20.UseVisualStyleBackColor = true;
            // 
            // m_defaultState19
            // 
            this.m_defaultState19.AutoSize = true;
            this.m_defaultState19.Location = new System.Drawing.Point(175, 95);
            this.m_defaultState19.Name = "m_defaultState19";
            this.m_defaultState19.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState19.TabIndex = 111;
            this.m_defaultState19.UseVisualStyleBackColor = true;
            // 
            // m_defaultState18
            // 
            this.m_defaultState18.AutoSize = true;
            this.m_defaultState18.Location = new System.Drawing.Point(175, 75);
            this.m_defaultState18.Name = "m_defaultState18";
            this.m_defaultState18.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState18.TabIndex = 110;
            this.m_defaultState18.UseVisualStyleBackColor = true;
            // 
            // m_defaultState17
            // 
            this.m_defaultState17.AutoSize = true;
            this.m_defaultState17.Location = new System.Drawing.Point(175, 55);
            this.m_defaultState17.Name = "m_defaultState17";
            this.m_defaultState17.Size = new System.Drawing.Size(15, 14);
            this.m_defaultState17.TabIndex = 109;
            this.m_defaultState17.UseVisualStyleBackColor = true;
            // 
            // DOUT24Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_defaultState24);
            this.Controls.Add(this.m_defaultState23);
            this.Controls.Add(this.m_defaultState22);
            this.Controls.Add(this.m_defaultState21);
            this.Controls.Add(this.m_defaultState20);
            this.Controls.Add(this.m_defaultState19);
            this.Controls.Add(this.m_defaultState18);
            this.Controls.Add(this.m_defaultState17);
            this.Controls.Add(this.m_defaultState16);
            this.Controls.Add(this.m_defaultState15);
            this.Controls.Add(this.m_defaultState14);
            this.Controls.Add(this.m_defaultState13);
            this.Controls.Add(this.m_defaultState12);
            this.Controls.Add(this.m_defaultState11);
            this.Controls.Add(this.m_defaultState10);
            this.Controls.Add(this.m_defaultState9);
            this.Controls.Add(this.m_reader12);
            this.Controls.Add(this.m_reader11);
            this.Controls.Add(this.m_reader10);
            this.Controls.Add(this.m_reader9);
            this.Controls.Add(this.m_switch24);
            this.Controls.Add(this.m_switch23);
            this.Controls.Add(this.m_switch22);
            this.Controls.Add(this.m_switch21);
            this.Controls.Add(this.m_switch20);
            this.Controls.Add(this.m_switch19);
            this.Controls.Add(this.m_switch18);
            this.Controls.Add(this.m_switch17);
            this.Controls.Add(this.m_switch16);
            this.Controls.Add(this.m_switch15);
            this.Controls.Add(this.m_switch14);
            this.Controls.Add(this.m_switch13);
            this.Controls.Add(this.m_switch12);
            this.Controls.Add(this.m_switch11);
            this.Controls.Add(this.m_switch10);
            this.Controls.Add(this.m_switch9);
            this.Controls.Add(this.m_defaultStateLabel);
            this.Controls.Add(this.m_defaultState8);
            this.Controls.Add(this.m_defaultState7);
            this.Controls.Add(this.m_defaultState6);
            this.Controls.Add(this.m_defaultState5);
            this.Controls.Add(this.m_defaultState4);
            this.Controls.Add(this.m_defaultState3);
            this.Controls.Add(this.m_defaultState2);
            this.Controls.Add(this.m_defaultState1);
            this.Controls.Add(this.m_inputsLabel);
            this.Controls.Add(this.m_reader8);
            this.Controls.Add(this.m_reader7);
            this.Controls.Add(this.m_reader6);
            this.Controls.Add(this.m_reader5);
            this.Controls.Add(this.m_reader4);
            this.Controls.Add(this.m_reader3);
            this.Controls.Add(this.m_reader2);
            this.Controls.Add(this.m_reader1);
            this.Controls.Add(this.m_outputsLabel);
            this.Controls.Add(this.m_switch8);
            this.Controls.Add(this.m_switch7);
            this.Controls.Add(this.m_switch6);
            this.Controls.Add(this.m_switch5);
            this.Controls.Add(this.m_switch4);
            this.Controls.Add(this.m_switch3);
            this.Controls.Add(this.m_switch2);
            this.Controls.Add(this.m_switch1);
            this.Controls.Add(this.m_moduleLabel);
            this.Controls.Add(this.m_moduleIDTextBox);
            this.Name = "DOUT24Control";
            this.Size = new System.Drawing.Size(194, 215);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_inputsLabel;
        private System.Windows.Forms.CheckBox m_reader8;
        private System.Windows.Forms.CheckBox m_reader7;
        private System.Windows.Forms.CheckBox m_reader6;
        private System.Windows.Forms.CheckBox m_reader5;
        private System.Windows.Forms.CheckBox m_reader4;
        private System.Windows.Forms.CheckBox m_reader3;
        private System.Windows.Forms.CheckBox m_reader2;
        private System.Windows.Forms.CheckBox m_reader1;
        private System.Windows.Forms.Label m_outputsLabel;
        private System.Windows.Forms.CheckBox m_switch8;
        private System.Windows.Forms.CheckBox m_switch7;
        private System.Windows.Forms.CheckBox m_switch6;
        private System.Windows.Forms.CheckBox m_switch5;
        private System.Windows.Forms.CheckBox m_switch4;
        private System.Windows.Forms.CheckBox m_switch3;
        private System.Windows.Forms.CheckBox m_switch2;
        private System.Windows.Forms.CheckBox m_switch1;
        private System.Windows.Forms.Label m_moduleLabel;
        private System.Windows.Forms.TextBox m_moduleIDTextBox;
        private System.Windows.Forms.Label m_defaultStateLabel;
        private System.Windows.Forms.CheckBox m_defaultState8;
        private System.Windows.Forms.CheckBox m_defaultState7;
        private System.Windows.Forms.CheckBox m_defaultState6;
        private System.Windows.Forms.CheckBox m_defaultState5;
        private System.Windows.Forms.CheckBox m_defaultState4;
        private System.Windows.Forms.CheckBox m_defaultState3;
        private System.Windows.Forms.CheckBox m_defaultState2;
        private System.Windows.Forms.CheckBox m_defaultState1;
        private System.Windows.Forms.CheckBox m_switch16;
        private System.Windows.Forms.CheckBox m_switch15;
        private System.Windows.Forms.CheckBox m_switch14;
        private System.Windows.Forms.CheckBox m_switch13;
        private System.Windows.Forms.CheckBox m_switch12;
        private System.Windows.Forms.CheckBox m_switch11;
        private System.Windows.Forms.CheckBox m_switch10;
        private System.Windows.Forms.CheckBox m_switch9;
        private System.Windows.Forms.CheckBox m_switch24;
        private System.Windows.Forms.CheckBox m_switch23;
        private System.Windows.Forms.CheckBox m_switch22;
        private System.Windows.Forms.CheckBox m_switch21;
        private System.Windows.Forms.CheckBox m_switch20;
        private System.Windows.Forms.CheckBox m_switch19;
        private System.Windows.Forms.CheckBox m_switch18;
        private System.Windows.Forms.CheckBox m_switch17;
        private System.Windows.Forms.CheckBox m_reader12;
        private System.Windows.Forms.CheckBox m_reader11;
        private System.Windows.Forms.CheckBox m_reader10;
        private System.Windows.Forms.CheckBox m_reader9;
        private System.Windows.Forms.CheckBox m_defaultState16;
        private System.Windows.Forms.CheckBox m_defaultState15;
        private System.Windows.Forms.CheckBox m_defaultState14;
        private System.Windows.Forms.CheckBox m_defaultState13;
        private System.Windows.Forms.CheckBox m_defaultState12;
        private System.Windows.Forms.CheckBox m_defaultState11;
        private System.Windows.Forms.CheckBox m_defaultState10;
        private System.Windows.Forms.CheckBox m_defaultState9;
        private System.Windows.Forms.CheckBox m_defaultState24;
        private System.Windows.Forms.CheckBox m_defaultState23;
        private System.Windows.Forms.CheckBox m_defaultState22;
        private System.Windows.Forms.CheckBox m_defaultState21;
        private System.Windows.Forms.CheckBox m_defaultState20;
        private System.Windows.Forms.CheckBox m_defaultState19;
        private System.Windows.Forms.CheckBox m_defaultState18;
        private System.Windows.Forms.CheckBox m_defaultState17;
    }
}
