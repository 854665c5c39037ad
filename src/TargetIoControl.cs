/*
 * Shows and edits 24 outputs, each as one group box with an output check box, a read-only status
 * text box, and Active and Default check boxes. The constructor gathers these controls into four
 * index-aligned arrays and attaches shared CheckedChanged handlers. The handlers rebuild 24-bit
 * masks and raise pending-change flags. Init must run first to supply the packet. After that, each
 * UpdateControl call reads settings once, writes pending changes, and refreshes every box from the
 * target's status. The updatingControls flag keeps the handlers from treating these programmatic
 * updates as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Divelbiss.Communications;
using Divelbiss.Util;
using Gardadex.SerialBus.Communications;

namespace Gardadex.SerialBus.Controls
{
    /// <summary>
    /// Index i in every array and bit i in every mask refer to the group box titled SV i+1.
    /// </summary>
    public class TargetIoControl : SvControl
    {
        private IContainer components;

        private CheckBox checkBoxSv1;
        private CheckBox checkBoxSv2;
        private CheckBox checkBoxSv3;
        private CheckBox checkBoxSv4;
        private CheckBox checkBoxSv5;
        private CheckBox checkBoxSv6;
        private CheckBox checkBoxSv7;
        private CheckBox checkBoxSv8;
        private CheckBox checkBoxSv9;
        private CheckBox checkBoxSv10;
        private CheckBox checkBoxSv11;
        private CheckBox checkBoxSv12;
        private CheckBox checkBoxSv13;
        private CheckBox checkBoxSv14;
        private CheckBox checkBoxSv15;
        private CheckBox checkBoxSv16;
        private CheckBox checkBoxSv17;
        private CheckBox checkBoxSv18;
        private CheckBox checkBoxSv19;
        private CheckBox checkBoxSv20;
        private CheckBox checkBoxSv21;
        private CheckBox checkBoxSv22;
        private CheckBox checkBoxSv23;
        private CheckBox checkBoxSv24;

        private GroupBox groupBoxSv1;
        private GroupBox groupBoxSv2;
        private GroupBox groupBoxSv3;
        private GroupBox groupBoxSv4;
        private GroupBox groupBoxSv5;
        private GroupBox groupBoxSv6;
        private GroupBox groupBoxSv7;
        private GroupBox groupBoxSv8;
        private GroupBox groupBoxSv9;
        private GroupBox groupBoxSv10;
        private GroupBox groupBoxSv11;
        private GroupBox groupBoxSv12;
        private GroupBox groupBoxSv13;
        private GroupBox groupBoxSv14;
        private GroupBox groupBoxSv15;
        private GroupBox groupBoxSv16;
        private GroupBox groupBoxSv17;
        private GroupBox groupBoxSv18;
        private GroupBox groupBoxSv19;
        private GroupBox groupBoxSv20;
        private GroupBox groupBoxSv21;
        private GroupBox groupBoxSv22;
        private GroupBox groupBoxSv23;
        private GroupBox groupBoxSv24;

        private CheckBox checkBoxSvActive1;
        private CheckBox checkBoxSvActive2;
        private CheckBox checkBoxSvActive3;
        private CheckBox checkBoxSvActive4;
        private CheckBox checkBoxSvActive5;
        private CheckBox checkBoxSvActive6;
        private CheckBox checkBoxSvActive7;
        private CheckBox checkBoxSvActive8;
        private CheckBox checkBoxSvActive9;
        private CheckBox checkBoxSvActive10;
        private CheckBox checkBoxSvActive11;
        private CheckBox checkBoxSvActive12;
        private CheckBox checkBoxSvActive13;
        private CheckBox checkBoxSvActive14;
        private CheckBox checkBoxSvActive15;
        private CheckBox checkBoxSvActive16;
        private CheckBox checkBoxSvActive17;
        private CheckBox checkBoxSvActive18;
        private CheckBox checkBoxSvActive19;
        private CheckBox checkBoxSvActive20;
        private CheckBox checkBoxSvActive21;
        private CheckBox checkBoxSvActive22;
        private CheckBox checkBoxSvActive23;
        private CheckBox checkBoxSvActive24;

        private Label labelSvStatus1;
        private Label labelSvStatus2;
        private Label labelSvStatus3;
        private Label labelSvStatus4;
        private Label labelSvStatus5;
        private Label labelSvStatus6;
        private Label labelSvStatus7;
        private Label labelSvStatus8;
        private Label labelSvStatus9;
        private Label labelSvStatus10;
        private Label labelSvStatus11;
        private Label labelSvStatus12;
        private Label labelSvStatus13;
        private Label labelSvStatus14;
        private Label labelSvStatus15;
        private Label labelSvStatus16;
        private Label labelSvStatus17;
        private Label labelSvStatus18;
        private Label labelSvStatus19;
        private Label labelSvStatus20;
        private Label labelSvStatus21;
        private Label labelSvStatus22;
        private Label labelSvStatus23;
        private Label labelSvStatus24;

        private TextBox textBoxSvStatus1;
        private TextBox textBoxSvStatus2;
        private TextBox textBoxSvStatus3;
        private TextBox textBoxSvStatus4;
        private TextBox textBoxSvStatus5;
        private TextBox textBoxSvStatus6;
        private TextBox textBoxSvStatus7;
        private TextBox textBoxSvStatus8;
        private TextBox textBoxSvStatus9;
        private TextBox textBoxSvStatus10;
        private TextBox textBoxSvStatus11;
        private TextBox textBoxSvStatus12;
        private TextBox textBoxSvStatus13;
        private TextBox textBoxSvStatus14;
        private TextBox textBoxSvStatus15;
        private TextBox textBoxSvStatus16;
        private TextBox textBoxSvStatus17;
        private TextBox textBoxSvStatus18;
        private TextBox textBoxSvStatus19;
        private TextBox textBoxSvStatus20;
        private TextBox textBoxSvStatus21;
        private TextBox textBoxSvStatus22;
        private TextBox textBoxSvStatus23;
        private TextBox textBoxSvStatus24;

        private Button buttonApply;

        private CheckBox checkBoxSvDefault1;
        private CheckBox checkBoxSvDefault2;
        private CheckBox checkBoxSvDefault3;
        private CheckBox checkBoxSvDefault4;
        private CheckBox checkBoxSvDefault5;
        private CheckBox checkBoxSvDefault6;
        private CheckBox checkBoxSvDefault7;
        private CheckBox checkBoxSvDefault8;
        private CheckBox checkBoxSvDefault9;
        private CheckBox checkBoxSvDefault10;
        private CheckBox checkBoxSvDefault11;
        private CheckBox checkBoxSvDefault12;
        private CheckBox checkBoxSvDefault13;
        private CheckBox checkBoxSvDefault14;
        private CheckBox checkBoxSvDefault15;
        private CheckBox checkBoxSvDefault16;
        private CheckBox checkBoxSvDefault17;
        private CheckBox checkBoxSvDefault18;
        private CheckBox checkBoxSvDefault19;
        private CheckBox checkBoxSvDefault20;
        private CheckBox checkBoxSvDefault21;
        private CheckBox checkBoxSvDefault22;
        private CheckBox checkBoxSvDefault23;
        private CheckBox checkBoxSvDefault24;

        /// <summary>
        /// These arrays are filled in the constructor by name lookup, with index 0 holding the
        /// controls whose names end in 1. The bit loops in UpdateControl and in the handlers index
        /// all 24 entries.
        /// </summary>
        private CheckBox[] svOutputCheckBoxes;
        private TextBox[] svStatusTextBoxes;
        private CheckBox[] svActiveCheckBoxes;
        private CheckBox[] svDefaultCheckBoxes;

        /// <summary>
        /// Set while UpdateControl writes Checked values taken from the target, so the
        /// CheckedChanged handlers neither rebuild masks nor raise change flags for those values.
        /// </summary>
        private bool updatingControls;
        private SvPacket packet;
        private Version firmwareVersion;
        /// <summary>
        /// Set by the output handler and cleared only after SetSvOutputs succeeds, so a failed
        /// write is sent again on the next UpdateControl call.
        /// </summary>
        private bool outputsChanged;
        /// <summary>
        /// Pending Active and Default edits. Either one enables the Apply button, but neither is
        /// written until applyRequested is set.
        /// </summary>
        private bool activeOutputsChanged;
        private bool defaultStateChanged;
        /// <summary>
        /// Set by the Apply click and cleared by UpdateControl once both pending flags are clear.
        /// </summary>
        private bool applyRequested;
        /// <summary>
        /// Bit i holds the requested state of output i+1, recomputed from all 24 boxes on each user
        /// change.
        /// </summary>
        private uint svOutputs;
        private uint activeSvOutputs;
        private uint defaultSvState;
        /// <summary>
        /// False after Init and true once GetIoSettings succeeds. While it is false, UpdateControl
        /// rereads the default state and the active settings.
        /// </summary>
        private bool settingsRead;

        public TargetIoControl()
        {
            InitializeComponent();

            svOutputCheckBoxes = new CheckBox[24];
            svStatusTextBoxes = new TextBox[24];
            svActiveCheckBoxes = new CheckBox[24];
            svDefaultCheckBoxes = new CheckBox[24];

            // If a control is missing or has another type, Find returns an empty array or the cast
            // throws. The exception is logged, and the rest of that index's lookups and handler
            // hookups are skipped.
            for (int i = 0; i < 24; i++)
            {
                try
                {
                    // The search must recurse (true) because each box sits inside its group box
                    // rather than directly in Controls. The names built here must match the Name
                    // values set in InitializeComponent.
                    svOutputCheckBoxes[i] = (CheckBox)Controls.Find(string.Format("checkBoxSv{0}", i + 1), true)[0];
                    svStatusTextBoxes[i] = (TextBox)Controls.Find(string.Format("textBoxSvStatus{0}", i + 1), true)[0];
                    svActiveCheckBoxes[i] = (CheckBox)Controls.Find(string.Format("checkBoxSvActive{0}", i + 1), true)[0];
                    svDefaultCheckBoxes[i] = (CheckBox)Controls.Find(string.Format("checkBoxSvDefault{0}", i + 1), true)[0];

                    svOutputCheckBoxes[i].CheckedChanged += SvOutputCheckBox_CheckedChanged;
                    svActiveCheckBoxes[i].CheckedChanged += SvActiveCheckBox_CheckedChanged;
                    svDefaultCheckBoxes[i].CheckedChanged += SvDefaultCheckBox_CheckedChanged;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("TargetIoControl: {0}", ex.Message);
                }
            }

            updatingControls = false;
            outputsChanged = activeOutputsChanged = applyRequested = false;
            svOutputs = 0;
            activeSvOutputs = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns of eight group boxes at x 3, 207 and 411, with y starting at 3
        /// and stepping by 59, so SV 1-8, 9-16 and 17-24 run down each column. The Apply button
        /// starts disabled and is wired to buttonApply_Click. Layout is suspended for the whole
        /// setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            checkBoxSv1 = new CheckBox();
            checkBoxSv2 = new CheckBox();
            checkBoxSv4 = new CheckBox();
            checkBoxSv3 = new CheckBox();
            checkBoxSv8 = new CheckBox();
            checkBoxSv7 = new CheckBox();
            checkBoxSv6 = new CheckBox();
            checkBoxSv5 = new CheckBox();
            checkBoxSv16 = new CheckBox();
            checkBoxSv15 = new CheckBox();
            checkBoxSv14 = new CheckBox();
            checkBoxSv13 = new CheckBox();
            checkBoxSv12 = new CheckBox();
            checkBoxSv11 = new CheckBox();
            checkBoxSv10 = new CheckBox();
            checkBoxSv9 = new CheckBox();
            checkBoxSv24 = new CheckBox();
            checkBoxSv23 = new CheckBox();
            checkBoxSv22 = new CheckBox();
            checkBoxSv21 = new CheckBox();
            checkBoxSv20 = new CheckBox();
            checkBoxSv19 = new CheckBox();
            checkBoxSv18 = new CheckBox();
            checkBoxSv17 = new CheckBox();
            groupBoxSv1 = new GroupBox();
            checkBoxSvDefault1 = new CheckBox();
            labelSvStatus1 = new Label();
            checkBoxSvActive1 = new CheckBox();
            textBoxSvStatus1 = new TextBox();
            groupBoxSv2 = new GroupBox();
            checkBoxSvDefault2 = new CheckBox();
            labelSvStatus2 = new Label();
            checkBoxSvActive2 = new CheckBox();
            textBoxSvStatus2 = new TextBox();
            groupBoxSv13 = new GroupBox();
            checkBoxSvDefault13 = new CheckBox();
            labelSvStatus13 = new Label();
            textBoxSvStatus13 = new TextBox();
            checkBoxSvActive13 = new CheckBox();
            groupBoxSv14 = new GroupBox();
            checkBoxSvDefault14 = new CheckBox();
            labelSvStatus14 = new Label();
            textBoxSvStatus14 = new TextBox();
            checkBoxSvActive14 = new CheckBox();
            groupBoxSv10 = new GroupBox();
            checkBoxSvDefault10 = new CheckBox();
            labelSvStatus10 = new Label();
            textBoxSvStatus10 = new TextBox();
            checkBoxSvActive10 = new CheckBox();
            groupBoxSv9 = new GroupBox();
            checkBoxSvDefault9 = new CheckBox();
            labelSvStatus9 = new Label();
            textBoxSvStatus9 = new TextBox();
            checkBoxSvActive9 = new CheckBox();
            groupBoxSv12 = new GroupBox();
            checkBoxSvDefault12 = new CheckBox();
            labelSvStatus12 = new Label();
            textBoxSvStatus12 = new TextBox();
            checkBoxSvActive12 = new CheckBox();
            groupBoxSv11 = new GroupBox();
            checkBoxSvDefault11 = new CheckBox();
            labelSvStatus11 = new Label();
            textBoxSvStatus11 = new TextBox();
            checkBoxSvActive11 = new CheckBox();
            groupBoxSv16 = new GroupBox();
            checkBoxSvDefault16 = new CheckBox();
            labelSvStatus16 = new Label();
            textBoxSvStatus16 = new TextBox();
            checkBoxSvActive16 = new CheckBox();
            groupBoxSv15 = new GroupBox();
            checkBoxSvDefault15 = new CheckBox();
            labelSvStatus15 = new Label();
            textBoxSvStatus15 = new TextBox();
            checkBoxSvActive15 = new CheckBox();
            groupBoxSv24 = new GroupBox();
            checkBoxSvDefault24 = new CheckBox();
            labelSvStatus24 = new Label();
            textBoxSvStatus24 = new TextBox();
            checkBoxSvActive24 = new CheckBox();
            groupBoxSv23 = new GroupBox();
            checkBoxSvDefault23 = new CheckBox();
            labelSvStatus23 = new Label();
            textBoxSvStatus23 = new TextBox();
            checkBoxSvActive23 = new CheckBox();
            groupBoxSv20 = new GroupBox();
            checkBoxSvDefault20 = new CheckBox();
            labelSvStatus20 = new Label();
            textBoxSvStatus20 = new TextBox();
            checkBoxSvActive20 = new CheckBox();
            groupBoxSv19 = new GroupBox();
            checkBoxSvDefault19 = new CheckBox();
            labelSvStatus19 = new Label();
            textBoxSvStatus19 = new TextBox();
            checkBoxSvActive19 = new CheckBox();
            groupBoxSv18 = new GroupBox();
            checkBoxSvDefault18 = new CheckBox();
            labelSvStatus18 = new Label();
            textBoxSvStatus18 = new TextBox();
            checkBoxSvActive18 = new CheckBox();
            groupBoxSv17 = new GroupBox();
            checkBoxSvDefault17 = new CheckBox();
            labelSvStatus17 = new Label();
            textBoxSvStatus17 = new TextBox();
            checkBoxSvActive17 = new CheckBox();
            groupBoxSv22 = new GroupBox();
            checkBoxSvDefault22 = new CheckBox();
            labelSvStatus22 = new Label();
            textBoxSvStatus22 = new TextBox();
            checkBoxSvActive22 = new CheckBox();
            groupBoxSv21 = new GroupBox();
            checkBoxSvDefault21 = new CheckBox();
            labelSvStatus21 = new Label();
            textBoxSvStatus21 = new TextBox();
            checkBoxSvActive21 = new CheckBox();
            groupBoxSv8 = new GroupBox();
            checkBoxSvDefault8 = new CheckBox();
            labelSvStatus8 = new Label();
            textBoxSvStatus8 = new TextBox();
            checkBoxSvActive8 = new CheckBox();
            groupBoxSv7 = new GroupBox();
            checkBoxSvDefault7 = new CheckBox();
            labelSvStatus7 = new Label();
            textBoxSvStatus7 = new TextBox();
            checkBoxSvActive7 = new CheckBox();
            groupBoxSv4 = new GroupBox();
            checkBoxSvDefault4 = new CheckBox();
            labelSvStatus4 = new Label();
            checkBoxSvActive4 = new CheckBox();
            textBoxSvStatus4 = new TextBox();
            groupBoxSv3 = new GroupBox();
            checkBoxSvDefault3 = new CheckBox();
            labelSvStatus3 = new Label();
            checkBoxSvActive3 = new CheckBox();
            textBoxSvStatus3 = new TextBox();
            groupBoxSv6 = new GroupBox();
            checkBoxSvDefault6 = new CheckBox();
            labelSvStatus6 = new Label();
            textBoxSvStatus6 = new TextBox();
            checkBoxSvActive6 = new CheckBox();
            groupBoxSv5 = new GroupBox();
            checkBoxSvDefault5 = new CheckBox();
            labelSvStatus5 = new Label();
            checkBoxSvActive5 = new CheckBox();
            textBoxSvStatus5 = new TextBox();
            buttonApply = new Button();
            groupBoxSv1.SuspendLayout();
            groupBoxSv2.SuspendLayout();
            groupBoxSv13.SuspendLayout();
            groupBoxSv14.SuspendLayout();
            groupBoxSv10.SuspendLayout();
            groupBoxSv9.SuspendLayout();
            groupBoxSv12.SuspendLayout();
            groupBoxSv11.SuspendLayout();
            groupBoxSv16.SuspendLayout();
            groupBoxSv15.SuspendLayout();
            groupBoxSv24.SuspendLayout();
            groupBoxSv23.SuspendLayout();
            groupBoxSv20.SuspendLayout();
            groupBoxSv19.SuspendLayout();
            groupBoxSv18.SuspendLayout();
            groupBoxSv17.SuspendLayout();
            groupBoxSv22.SuspendLayout();
            groupBoxSv21.SuspendLayout();
            groupBoxSv8.SuspendLayout();
            groupBoxSv7.SuspendLayout();
            groupBoxSv4.SuspendLayout();
            groupBoxSv3.SuspendLayout();
            groupBoxSv6.SuspendLayout();
            groupBoxSv5.SuspendLayout();
            SuspendLayout();
            //
            // checkBoxSv1
            //
            checkBoxSv1.AutoSize = true;
            checkBoxSv1.Location = new Point(6, 29);
            checkBoxSv1.Name = "checkBoxSv1";
            checkBoxSv1.Size = new Size(51, 17);
            checkBoxSv1.TabIndex = 0;
            checkBoxSv1.Text = "Output";
            checkBoxSv1.UseVisualStyleBackColor = true;
            //
            // checkBoxSv2
            //
            checkBoxSv2.AutoSize = true;
            checkBoxSv2.Location = new Point(6, 29);
            checkBoxSv2.Name = "checkBoxSv2";
            checkBoxSv2.Size = new Size(51, 17);
            checkBoxSv2.TabIndex = 1;
            checkBoxSv2.Text = "Output";
            checkBoxSv2.UseVisualStyleBackColor = true;
            //
            // checkBoxSv4
            //
            checkBoxSv4.AutoSize = true;
            checkBoxSv4.Location = new Point(6, 29);
            checkBoxSv4.Name = "checkBoxSv4";
            checkBoxSv4.Size = new Size(51, 17);
            checkBoxSv4.TabIndex = 3;
            checkBoxSv4.Text = "Output";
            checkBoxSv4.UseVisualStyleBackColor = true;
            //
            // checkBoxSv3
            //
            checkBoxSv3.AutoSize = true;
            checkBoxSv3.Location = new Point(6, 29);
            checkBoxSv3.Name = "checkBoxSv3";
            checkBoxSv3.Size = new Size(51, 17);
            checkBoxSv3.TabIndex = 2;
            checkBoxSv3.Text = "Output";
            checkBoxSv3.UseVisualStyleBackColor = true;
            //
            // checkBoxSv8
            //
            checkBoxSv8.AutoSize = true;
            checkBoxSv8.Location = new Point(6, 29);
            checkBoxSv8.Name = "checkBoxSv8";
            checkBoxSv8.Size = new Size(51, 17);
            checkBoxSv8.TabIndex = 7;
            checkBoxSv8.Text = "Output";
            checkBoxSv8.UseVisualStyleBackColor = true;
            //
            // checkBoxSv7
            //
            checkBoxSv7.AutoSize = true;
            checkBoxSv7.Location = new Point(6, 29);
            checkBoxSv7.Name = "checkBoxSv7";
            checkBoxSv7.Size = new Size(51, 17);
            checkBoxSv7.TabIndex = 6;
            checkBoxSv7.Text = "Output";
            checkBoxSv7.UseVisualStyleBackColor = true;
            //
            // checkBoxSv6
            //
            checkBoxSv6.AutoSize = true;
            checkBoxSv6.Location = new Point(6, 29);
            checkBoxSv6.Name = "checkBoxSv6";
            checkBoxSv6.Size = new Size(51, 17);
            checkBoxSv6.TabIndex = 5;
            checkBoxSv6.Text = "Output";
            checkBoxSv6.UseVisualStyleBackColor = true;
            //
            // checkBoxSv5
            //
            checkBoxSv5.AutoSize = true;
            checkBoxSv5.Location = new Point(6, 29);
            checkBoxSv5.Name = "checkBoxSv5";
            checkBoxSv5.Size = new Size(51, 17);
            checkBoxSv5.TabIndex = 4;
            checkBoxSv5.Text = "Output";
            checkBoxSv5.UseVisualStyleBackColor = true;
            //
            // checkBoxSv16
            //
            checkBoxSv16.AutoSize = true;
            checkBoxSv16.Location = new Point(6, 29);
            checkBoxSv16.Name = "checkBoxSv16";
            checkBoxSv16.Size = new Size(51, 17);
            checkBoxSv16.TabIndex = 15;
            checkBoxSv16.Text = "Output";
            checkBoxSv16.UseVisualStyleBackColor = true;
            //
            // checkBoxSv15
            //
            checkBoxSv15.AutoSize = true;
            checkBoxSv15.Location = new Point(6, 29);
            checkBoxSv15.Name = "checkBoxSv15";
            checkBoxSv15.Size = new Size(51, 17);
            checkBoxSv15.TabIndex = 14;
            checkBoxSv15.Text = "Output";
            checkBoxSv15.UseVisualStyleBackColor = true;
            //
            // checkBoxSv14
            //
            checkBoxSv14.AutoSize = true;
            checkBoxSv14.Location = new Point(6, 29);
            checkBoxSv14.Name = "checkBoxSv14";
            checkBoxSv14.Size = new Size(51, 17);
            checkBoxSv14.TabIndex = 13;
            checkBoxSv14.Text = "Output";
            checkBoxSv14.UseVisualStyleBackColor = true;
            //
            // checkBoxSv13
            //
            checkBoxSv13.AutoSize = true;
            checkBoxSv13.Location = new Point(6, 29);
            checkBoxSv13.Name = "checkBoxSv13";
            checkBoxSv13.Size = new Size(51, 17);
            checkBoxSv13.TabIndex = 12;
            checkBoxSv13.Text = "Output";
            checkBoxSv13.UseVisualStyleBackColor = true;
            //
            // checkBoxSv12
            //
            checkBoxSv12.AutoSize = true;
            checkBoxSv12.Location = new Point(6, 29);
            checkBoxSv12.Name = "checkBoxSv12";
            checkBoxSv12.Size = new Size(51, 17);
            checkBoxSv12.TabIndex = 11;
            checkBoxSv12.Text = "Output";
            checkBoxSv12.UseVisualStyleBackColor = true;
            //
            // checkBoxSv11
            //
            checkBoxSv11.AutoSize = true;
            checkBoxSv11.Location = new Point(6, 27);
            checkBoxSv11.Name = "checkBoxSv11";
            checkBoxSv11.Size = new Size(51, 17);
            checkBoxSv11.TabIndex = 10;
            checkBoxSv11.Text = "Output";
            checkBoxSv11.UseVisualStyleBackColor = true;
            //
            // checkBoxSv10
            //
            checkBoxSv10.AutoSize = true;
            checkBoxSv10.Location = new Point(6, 29);
            checkBoxSv10.Name = "checkBoxSv10";
            checkBoxSv10.Size = new Size(51, 17);
            checkBoxSv10.TabIndex = 9;
            checkBoxSv10.Text = "Output";
            checkBoxSv10.UseVisualStyleBackColor = true;
            //
            // checkBoxSv9
            //
            checkBoxSv9.AutoSize = true;
            checkBoxSv9.Location = new Point(6, 29);
            checkBoxSv9.Name = "checkBoxSv9";
            checkBoxSv9.Size = new Size(51, 17);
            checkBoxSv9.TabIndex = 8;
            checkBoxSv9.Text = "Output";
            checkBoxSv9.UseVisualStyleBackColor = true;
            //
            // checkBoxSv24
            //
            checkBoxSv24.AutoSize = true;
            checkBoxSv24.Location = new Point(6, 29);
            checkBoxSv24.Name = "checkBoxSv24";
            checkBoxSv24.Size = new Size(51, 17);
            checkBoxSv24.TabIndex = 23;
            checkBoxSv24.Text = "Output";
            checkBoxSv24.UseVisualStyleBackColor = true;
            //
            // checkBoxSv23
            //
            checkBoxSv23.AutoSize = true;
            checkBoxSv23.Location = new Point(6, 29);
            checkBoxSv23.Name = "checkBoxSv23";
            checkBoxSv23.Size = new Size(51, 17);
            checkBoxSv23.TabIndex = 22;
            checkBoxSv23.Text = "Output";
            checkBoxSv23.UseVisualStyleBackColor = true;
            //
            // checkBoxSv22
            //
            checkBoxSv22.AutoSize = true;
            checkBoxSv22.Location = new Point(6, 29);
            checkBoxSv22.Name = "checkBoxSv22";
            checkBoxSv22.Size = new Size(51, 17);
            checkBoxSv22.TabIndex = 21;
            checkBoxSv22.Text = "Output";
            checkBoxSv22.UseVisualStyleBackColor = true;
            //
            // checkBoxSv21
            //
            checkBoxSv21.AutoSize = true;
            checkBoxSv21.Location = new Point(6, 29);
            checkBoxSv21.Name = "checkBoxSv21";
            checkBoxSv21.Size = new Size(51, 17);
            checkBoxSv21.TabIndex = 20;
            checkBoxSv21.Text = "Output";
            checkBoxSv21.UseVisualStyleBackColor = true;
            //
            // checkBoxSv20
            //
            checkBoxSv20.AutoSize = true;
            checkBoxSv20.Location = new Point(6, 29);
            checkBoxSv20.Name = "checkBoxSv20";
            checkBoxSv20.Size = new Size(51, 17);
            checkBoxSv20.TabIndex = 19;
            checkBoxSv20.Text = "Output";
            checkBoxSv20.UseVisualStyleBackColor = true;
            //
            // checkBoxSv19
            //
            checkBoxSv19.AutoSize = true;
            checkBoxSv19.Location = new Point(6, 19);
            checkBoxSv19.Name = "checkBoxSv19";
            checkBoxSv19.Size = new Size(51, 17);
            checkBoxSv19.TabIndex = 18;
            checkBoxSv19.Text = "Output";
            checkBoxSv19.UseVisualStyleBackColor = true;
            //
            // checkBoxSv18
            //
            checkBoxSv18.AutoSize = true;
            checkBoxSv18.Location = new Point(6, 29);
            checkBoxSv18.Name = "checkBoxSv18";
            checkBoxSv18.Size = new Size(51, 17);
            checkBoxSv18.TabIndex = 17;
            checkBoxSv18.Text = "Output";
            checkBoxSv18.UseVisualStyleBackColor = true;
            //
            // checkBoxSv17
            //
            checkBoxSv17.AutoSize = true;
            checkBoxSv17.Location = new Point(6, 28);
            checkBoxSv17.Name = "checkBoxSv17";
            checkBoxSv17.Size = new Size(51, 17);
            checkBoxSv17.TabIndex = 16;
            checkBoxSv17.Text = "Output";
            checkBoxSv17.UseVisualStyleBackColor = true;
            //
            // groupBoxSv1
            //
            groupBoxSv1.Controls.Add(checkBoxSvDefault1);
            groupBoxSv1.Controls.Add(labelSvStatus1);
            groupBoxSv1.Controls.Add(checkBoxSvActive1);
            groupBoxSv1.Controls.Add(textBoxSvStatus1);
            groupBoxSv1.Controls.Add(checkBoxSv1);
            groupBoxSv1.Location = new Point(3, 3);
            groupBoxSv1.Name = "groupBoxSv1";
            groupBoxSv1.Size = new Size(198, 53);
            groupBoxSv1.TabIndex = 24;
            groupBoxSv1.TabStop = false;
            groupBoxSv1.Text = "SV 1";
            //
            // checkBoxSvDefault1
            //
            checkBoxSvDefault1.AutoSize = true;
            checkBoxSvDefault1.Location = new Point(132, 29);
            checkBoxSvDefault1.Name = "checkBoxSvDefault1";
            checkBoxSvDefault1.Size = new Size(60, 17);
            checkBoxSvDefault1.TabIndex = 49;
            checkBoxSvDefault1.Text = "Default";
            checkBoxSvDefault1.UseVisualStyleBackColor = true;
            //
            // labelSvStatus1
            //
            labelSvStatus1.AutoSize = true;
            labelSvStatus1.Location = new Point(60, 11);
            labelSvStatus1.Name = "labelSvStatus1";
            labelSvStatus1.Size = new Size(40, 13);
            labelSvStatus1.TabIndex = 48;
            labelSvStatus1.Text = "Status";
            //
            // checkBoxSvActive1
            //
            checkBoxSvActive1.AutoSize = true;
            checkBoxSvActive1.Location = new Point(131, 10);
            checkBoxSvActive1.Name = "checkBoxSvActive1";
            checkBoxSvActive1.Size = new Size(56, 17);
            checkBoxSvActive1.TabIndex = 2;
            checkBoxSvActive1.Text = "Active";
            checkBoxSvActive1.UseVisualStyleBackColor = true;
            //
            // textBoxSvStatus1
            //
            textBoxSvStatus1.Location = new Point(63, 27);
            textBoxSvStatus1.Name = "textBoxSvStatus1";
            textBoxSvStatus1.ReadOnly = true;
            textBoxSvStatus1.Size = new Size(45, 20);
            textBoxSvStatus1.TabIndex = 48;
            //
            // groupBoxSv2
            //
            groupBoxSv2.Controls.Add(checkBoxSvDefault2);
            groupBoxSv2.Controls.Add(labelSvStatus2);
            groupBoxSv2.Controls.Add(checkBoxSvActive2);
            groupBoxSv2.Controls.Add(textBoxSvStatus2);
            groupBoxSv2.Controls.Add(checkBoxSv2);
            groupBoxSv2.Location = new Point(3, 62);
            groupBoxSv2.Name = "groupBoxSv2";
            groupBoxSv2.Size = new Size(198, 53);
            groupBoxSv2.TabIndex = 25;
            groupBoxSv2.TabStop = false;
            groupBoxSv2.Text = "SV 2";
            //
            // checkBoxSvDefault2
            //
            checkBoxSvDefault2.AutoSize = true;
            checkBoxSvDefault2.Location = new Point(131, 29);
            checkBoxSvDefault2.Name = "checkBoxSvDefault2";
            checkBoxSvDefault2.Size = new Size(60, 17);
            checkBoxSvDefault2.TabIndex = 51;
            checkBoxSvDefault2.Text = "Default";
            checkBoxSvDefault2.UseVisualStyleBackColor = true;
            //
            // labelSvStatus2
            //
            labelSvStatus2.AutoSize = true;
            labelSvStatus2.Location = new Point(60, 11);
            labelSvStatus2.Name = "labelSvStatus2";
            labelSvStatus2.Size = new Size(40, 13);
            labelSvStatus2.TabIndex = 50;
            labelSvStatus2.Text = "Status";
            //
            // checkBoxSvActive2
            //
            checkBoxSvActive2.AutoSize = true;
            checkBoxSvActive2.Location = new Point(132, 10);
            checkBoxSvActive2.Name = "checkBoxSvActive2";
            checkBoxSvActive2.Size = new Size(56, 17);
            checkBoxSvActive2.TabIndex = 2;
            checkBoxSvActive2.Text = "Active";
            checkBoxSvActive2.UseVisualStyleBackColor = true;
            //
            // textBoxSvStatus2
            //
            textBoxSvStatus2.Location = new Point(63, 27);
            textBoxSvStatus2.Name = "textBoxSvStatus2";
            textBoxSvStatus2.ReadOnly = true;
            textBoxSvStatus2.Size = new Size(45, 20);
            textBoxSvStatus2.TabIndex = 49;
            //
            // groupBoxSv13
            //
            groupBoxSv13.Controls.Add(checkBoxSvDefault13);
            groupBoxSv13.Controls.Add(labelSvStatus13);
            groupBoxSv13.Controls.Add(textBoxSvStatus13);
            groupBoxSv13.Controls.Add(checkBoxSvActive13);
            groupBoxSv13.Controls.Add(checkBoxSv13);
            groupBoxSv13.Location = new Point(207, 239);
            groupBoxSv13.Name = "groupBoxSv13";
            groupBoxSv13.Size = new Size(198, 53);
            groupBoxSv13.TabIndex = 26;
            groupBoxSv13.TabStop = false;
            groupBoxSv13.Text = "SV 13";
            //
            // checkBoxSvDefault13
            //
            checkBoxSvDefault13.AutoSize = true;
            checkBoxSvDefault13.Location = new Point(132, 29);
            checkBoxSvDefault13.Name = "checkBoxSvDefault13";
            checkBoxSvDefault13.Size = new Size(60, 17);
            checkBoxSvDefault13.TabIndex = 59;
            checkBoxSvDefault13.Text = "Default";
            checkBoxSvDefault13.UseVisualStyleBackColor = true;
            //
            // labelSvStatus13
            //
            labelSvStatus13.AutoSize = true;
            labelSvStatus13.Location = new Point(58, 11);
            labelSvStatus13.Name = "labelSvStatus13";
            labelSvStatus13.Size = new Size(40, 13);
            labelSvStatus13.TabIndex = 58;
            labelSvStatus13.Text = "Status";
            //
            // textBoxSvStatus13
            //
            textBoxSvStatus13.Location = new Point(61, 27);
            textBoxSvStatus13.Name = "textBoxSvStatus13";
            textBoxSvStatus13.ReadOnly = true;
            textBoxSvStatus13.Size = new Size(45, 20);
            textBoxSvStatus13.TabIndex = 57;
            //
            // checkBoxSvActive13
            //
            checkBoxSvActive13.AutoSize = true;
            checkBoxSvActive13.Location = new Point(132, 10);
            checkBoxSvActive13.Name = "checkBoxSvActive13";
            checkBoxSvActive13.Size = new Size(56, 17);
            checkBoxSvActive13.TabIndex = 2;
            checkBoxSvActive13.Text = "Active";
            checkBoxSvActive13.UseVisualStyleBackColor = true;
            //
            // groupBoxSv14
            //
            groupBoxSv14.Controls.Add(checkBoxSvDefault14);
            groupBoxSv14.Controls.Add(labelSvStatus14);
            groupBoxSv14.Controls.Add(textBoxSvStatus14);
            groupBoxSv14.Controls.Add(checkBoxSvActive14);
            groupBoxSv14.Controls.Add(checkBoxSv14);
            groupBoxSv14.Location = new Point(207, 298);
            groupBoxSv14.Name = "groupBoxSv14";
            groupBoxSv14.Size = new Size(198, 53);
            groupBoxSv14.TabIndex = 27;
            groupBoxSv14.TabStop = false;
            groupBoxSv14.Text = "SV 14";
            //
            // checkBoxSvDefault14
            //
            checkBoxSvDefault14.AutoSize = true;
            checkBoxSvDefault14.Location = new Point(132, 29);
            checkBoxSvDefault14.Name = "checkBoxSvDefault14";
            checkBoxSvDefault14.Size = new Size(60, 17);
            checkBoxSvDefault14.TabIndex = 59;
            checkBoxSvDefault14.Text = "Default";
            checkBoxSvDefault14.UseVisualStyleBackColor = true;
            //
            // labelSvStatus14
            //
            labelSvStatus14.AutoSize = true;
            labelSvStatus14.Location = new Point(58, 11);
            labelSvStatus14.Name = "labelSvStatus14";
            labelSvStatus14.Size = new Size(40, 13);
            labelSvStatus14.TabIndex = 58;
            labelSvStatus14.Text = "Status";
            //
            // textBoxSvStatus14
            //
            textBoxSvStatus14.Location = new Point(61, 27);
            textBoxSvStatus14.Name = "textBoxSvStatus14";
            textBoxSvStatus14.ReadOnly = true;
            textBoxSvStatus14.Size = new Size(45, 20);
            textBoxSvStatus14.TabIndex = 57;
            //
            // checkBoxSvActive14
            //
            checkBoxSvActive14.AutoSize = true;
            checkBoxSvActive14.Location = new Point(132, 10);
            checkBoxSvActive14.Name = "checkBoxSvActive14";
            checkBoxSvActive14.Size = new Size(56, 17);
            checkBoxSvActive14.TabIndex = 2;
            checkBoxSvActive14.Text = "Active";
            checkBoxSvActive14.UseVisualStyleBackColor = true;
            //
            // groupBoxSv10
            //
            groupBoxSv10.Controls.Add(checkBoxSvDefault10);
            groupBoxSv10.Controls.Add(labelSvStatus10);
            groupBoxSv10.Controls.Add(textBoxSvStatus10);
            groupBoxSv10.Controls.Add(checkBoxSvActive10);
            groupBoxSv10.Controls.Add(checkBoxSv10);
            groupBoxSv10.Location = new Point(207, 62);
            groupBoxSv10.Name = "groupBoxSv10";
            groupBoxSv10.Size = new Size(198, 53);
            groupBoxSv10.TabIndex = 29;
            groupBoxSv10.TabStop = false;
            groupBoxSv10.Text = "SV 10";
            //
            // checkBoxSvDefault10
            //
            checkBoxSvDefault10.AutoSize = true;
            checkBoxSvDefault10.Location = new Point(132, 29);
            checkBoxSvDefault10.Name = "checkBoxSvDefault10";
            checkBoxSvDefault10.Size = new Size(60, 17);
            checkBoxSvDefault10.TabIndex = 59;
            checkBoxSvDefault10.Text = "Default";
            checkBoxSvDefault10.UseVisualStyleBackColor = true;
            //
            // labelSvStatus10
            //
            labelSvStatus10.AutoSize = true;
            labelSvStatus10.Location = new Point(58, 11);
            labelSvStatus10.Name = "labelSvStatus10";
            labelSvStatus10.Size = new Size(40, 13);
            labelSvStatus10.TabIndex = 58;
            labelSvStatus10.Text = "Status";
            //
            // textBoxSvStatus10
            //
            textBoxSvStatus10.Location = new Point(61, 27);
            textBoxSvStatus10.Name = "textBoxSvStatus10";
            textBoxSvStatus10.ReadOnly = true;
            textBoxSvStatus10.Size = new Size(45, 20);
            textBoxSvStatus10.TabIndex = 57;
            //
            // checkBoxSvActive10
            //
            checkBoxSvActive10.AutoSize = true;
            checkBoxSvActive10.Location = new Point(132, 11);
            checkBoxSvActive10.Name = "checkBoxSvActive10";
            checkBoxSvActive10.Size = new Size(56, 17);
            checkBoxSvActive10.TabIndex = 2;
            checkBoxSvActive10.Text = "Active";
            checkBoxSvActive10.UseVisualStyleBackColor = true;
            //
            // groupBoxSv9
            //
            groupBoxSv9.Controls.Add(checkBoxSvDefault9);
            groupBoxSv9.Controls.Add(labelSvStatus9);
            groupBoxSv9.Controls.Add(textBoxSvStatus9);
            groupBoxSv9.Controls.Add(checkBoxSvActive9);
            groupBoxSv9.Controls.Add(checkBoxSv9);
            groupBoxSv9.Location = new Point(207, 3);
            groupBoxSv9.Name = "groupBoxSv9";
            groupBoxSv9.Size = new Size(198, 53);
            groupBoxSv9.TabIndex = 28;
            groupBoxSv9.TabStop = false;
            groupBoxSv9.Text = "SV 9";
            //
            // checkBoxSvDefault9
            //
            checkBoxSvDefault9.AutoSize = true;
            checkBoxSvDefault9.Location = new Point(132, 29);
            checkBoxSvDefault9.Name = "checkBoxSvDefault9";
            checkBoxSvDefault9.Size = new Size(60, 17);
            checkBoxSvDefault9.TabIndex = 59;
            checkBoxSvDefault9.Text = "Default";
            checkBoxSvDefault9.UseVisualStyleBackColor = true;
            //
            // labelSvStatus9
            //
            labelSvStatus9.AutoSize = true;
            labelSvStatus9.Location = new Point(58, 10);
            labelSvStatus9.Name = "labelSvStatus9";
            labelSvStatus9.Size = new Size(40, 13);
            labelSvStatus9.TabIndex = 58;
            labelSvStatus9.Text = "Status";
            //
            // textBoxSvStatus9
            //
            textBoxSvStatus9.Location = new Point(61, 26);
            textBoxSvStatus9.Name = "textBoxSvStatus9";
            textBoxSvStatus9.ReadOnly = true;
            textBoxSvStatus9.Size = new Size(45, 20);
            textBoxSvStatus9.TabIndex = 57;
            //
            // checkBoxSvActive9
            //
            checkBoxSvActive9.AutoSize = true;
            checkBoxSvActive9.Location = new Point(132, 11);
            checkBoxSvActive9.Name = "checkBoxSvActive9";
            checkBoxSvActive9.Size = new Size(56, 17);
            checkBoxSvActive9.TabIndex = 2;
            checkBoxSvActive9.Text = "Active";
            checkBoxSvActive9.UseVisualStyleBackColor = true;
            //
            // groupBoxSv12
            //
            groupBoxSv12.Controls.Add(checkBoxSvDefault12);
            groupBoxSv12.Controls.Add(labelSvStatus12);
            groupBoxSv12.Controls.Add(textBoxSvStatus12);
            groupBoxSv12.Controls.Add(checkBoxSvActive12);
            groupBoxSv12.Controls.Add(checkBoxSv12);
            groupBoxSv12.Location = new Point(207, 180);
            groupBoxSv12.Name = "groupBoxSv12";
            groupBoxSv12.Size = new Size(198, 53);
            groupBoxSv12.TabIndex = 31;
            groupBoxSv12.TabStop = false;
            groupBoxSv12.Text = "SV 12";
            //
            // checkBoxSvDefault12
            //
            checkBoxSvDefault12.AutoSize = true;
            checkBoxSvDefault12.Location = new Point(132, 29);
            checkBoxSvDefault12.Name = "checkBoxSvDefault12";
            checkBoxSvDefault12.Size = new Size(60, 17);
            checkBoxSvDefault12.TabIndex = 59;
            checkBoxSvDefault12.Text = "Default";
            checkBoxSvDefault12.UseVisualStyleBackColor = true;
            //
            // labelSvStatus12
            //
            labelSvStatus12.AutoSize = true;
            labelSvStatus12.Location = new Point(58, 11);
            labelSvStatus12.Name = "labelSvStatus12";
            labelSvStatus12.Size = new Size(40, 13);
            labelSvStatus12.TabIndex = 58;
            labelSvStatus12.Text = "Status";
            //
            // textBoxSvStatus12
            //
            textBoxSvStatus12.Location = new Point(61, 27);
            textBoxSvStatus12.Name = "textBoxSvStatus12";
            textBoxSvStatus12.ReadOnly = true;
            textBoxSvStatus12.Size = new Size(45, 20);
            textBoxSvStatus12.TabIndex = 57;
            //
            // checkBoxSvActive12
            //
            checkBoxSvActive12.AutoSize = true;
            checkBoxSvActive12.Location = new Point(132, 10);
            checkBoxSvActive12.Name = "checkBoxSvActive12";
            checkBoxSvActive12.Size = new Size(56, 17);
            checkBoxSvActive12.TabIndex = 2;
            checkBoxSvActive12.Text = "Active";
            checkBoxSvActive12.UseVisualStyleBackColor = true;
            //
            // groupBoxSv11
            //
            groupBoxSv11.Controls.Add(checkBoxSvDefault11);
            groupBoxSv11.Controls.Add(labelSvStatus11);
            groupBoxSv11.Controls.Add(textBoxSvStatus11);
            groupBoxSv11.Controls.Add(checkBoxSvActive11);
            groupBoxSv11.Controls.Add(checkBoxSv11);
            groupBoxSv11.Location = new Point(207, 121);
            groupBoxSv11.Name = "groupBoxSv11";
            groupBoxSv11.Size = new Size(198, 53);
            groupBoxSv11.TabIndex = 30;
            groupBoxSv11.TabStop = false;
            groupBoxSv11.Text = "SV 11";
            //
            // checkBoxSvDefault11
            //
            checkBoxSvDefault11.AutoSize = true;
            checkBoxSvDefault11.Location = new Point(132, 29);
            checkBoxSvDefault11.Name = "checkBoxSvDefault11";
            checkBoxSvDefault11.Size = new Size(60, 17);
            checkBoxSvDefault11.TabIndex = 59;
            checkBoxSvDefault11.Text = "Default";
            checkBoxSvDefault11.UseVisualStyleBackColor = true;
            //
            // labelSvStatus11
            //
            labelSvStatus11.AutoSize = true;
            labelSvStatus11.Location = new Point(58, 11);
            labelSvStatus11.Name = "labelSvStatus11";
            labelSvStatus11.Size = new Size(40, 13);
            labelSvStatus11.TabIndex = 58;
            labelSvStatus11.Text = "Status";
            //
            // textBoxSvStatus11
            //
            textBoxSvStatus11.Location = new Point(61, 27);
            textBoxSvStatus11.Name = "textBoxSvStatus11";
            textBoxSvStatus11.ReadOnly = true;
            textBoxSvStatus11.Size = new Size(45, 20);
            textBoxSvStatus11.TabIndex = 57;
            //
            // checkBoxSvActive11
            //
            checkBoxSvActive11.AutoSize = true;
            checkBoxSvActive11.Location = new Point(132, 10);
            checkBoxSvActive11.Name = "checkBoxSvActive11";
            checkBoxSvActive11.Size = new Size(56, 17);
            checkBoxSvActive11.TabIndex = 2;
            checkBoxSvActive11.Text = "Active";
            checkBoxSvActive11.UseVisualStyleBackColor = true;
            //
            // groupBoxSv16
            //
            groupBoxSv16.Controls.Add(checkBoxSvDefault16);
            groupBoxSv16.Controls.Add(labelSvStatus16);
            groupBoxSv16.Controls.Add(textBoxSvStatus16);
            groupBoxSv16.Controls.Add(checkBoxSvActive16);
            groupBoxSv16.Controls.Add(checkBoxSv16);
            groupBoxSv16.Location = new Point(207, 416);
            groupBoxSv16.Name = "groupBoxSv16";
            groupBoxSv16.Size = new Size(198, 53);
            groupBoxSv16.TabIndex = 33;
            groupBoxSv16.TabStop = false;
            groupBoxSv16.Text = "SV 16";
            //
            // checkBoxSvDefault16
            //
            checkBoxSvDefault16.AutoSize = true;
            checkBoxSvDefault16.Location = new Point(132, 29);
            checkBoxSvDefault16.Name = "checkBoxSvDefault16";
            checkBoxSvDefault16.Size = new Size(60, 17);
            checkBoxSvDefault16.TabIndex = 59;
            checkBoxSvDefault16.Text = "Default";
            checkBoxSvDefault16.UseVisualStyleBackColor = true;
            //
            // labelSvStatus16
            //
            labelSvStatus16.AutoSize = true;
            labelSvStatus16.Location = new Point(58, 11);
            labelSvStatus16.Name = "labelSvStatus16";
            labelSvStatus16.Size = new Size(40, 13);
            labelSvStatus16.TabIndex = 58;
            labelSvStatus16.Text = "Status";
            //
            // textBoxSvStatus16
            //
            textBoxSvStatus16.Location = new Point(61, 27);
            textBoxSvStatus16.Name = "textBoxSvStatus16";
            textBoxSvStatus16.ReadOnly = true;
            textBoxSvStatus16.Size = new Size(45, 20);
            textBoxSvStatus16.TabIndex = 57;
            //
            // checkBoxSvActive16
            //
            checkBoxSvActive16.AutoSize = true;
            checkBoxSvActive16.Location = new Point(132, 10);
            checkBoxSvActive16.Name = "checkBoxSvActive16";
            checkBoxSvActive16.Size = new Size(56, 17);
            checkBoxSvActive16.TabIndex = 2;
            checkBoxSvActive16.Text = "Active";
            checkBoxSvActive16.UseVisualStyleBackColor = true;
            //
            // groupBoxSv15
            //
            groupBoxSv15.Controls.Add(checkBoxSvDefault15);
            groupBoxSv15.Controls.Add(labelSvStatus15);
            groupBoxSv15.Controls.Add(textBoxSvStatus15);
            groupBoxSv15.Controls.Add(checkBoxSvActive15);
            groupBoxSv15.Controls.Add(checkBoxSv15);
            groupBoxSv15.Location = new Point(207, 357);
            groupBoxSv15.Name = "groupBoxSv15";
            groupBoxSv15.Size = new Size(198, 53);
            groupBoxSv15.TabIndex = 32;
            groupBoxSv15.TabStop = false;
            groupBoxSv15.Text = "SV 15";
            //
            // checkBoxSvDefault15
            //
            checkBoxSvDefault15.AutoSize = true;
            checkBoxSvDefault15.Location = new Point(132, 29);
            checkBoxSvDefault15.Name = "checkBoxSvDefault15";
            checkBoxSvDefault15.Size = new Size(60, 17);
            checkBoxSvDefault15.TabIndex = 59;
            checkBoxSvDefault15.Text = "Default";
            checkBoxSvDefault15.UseVisualStyleBackColor = true;
            //
            // labelSvStatus15
            //
            labelSvStatus15.AutoSize = true;
            labelSvStatus15.Location = new Point(58, 11);
            labelSvStatus15.Name = "labelSvStatus15";
            labelSvStatus15.Size = new Size(40, 13);
            labelSvStatus15.TabIndex = 58;
            labelSvStatus15.Text = "Status";
            //
            // textBoxSvStatus15
            //
            textBoxSvStatus15.Location = new Point(61, 27);
            textBoxSvStatus15.Name = "textBoxSvStatus15";
            textBoxSvStatus15.ReadOnly = true;
            textBoxSvStatus15.Size = new Size(45, 20);
            textBoxSvStatus15.TabIndex = 57;
            //
            // checkBoxSvActive15
            //
            checkBoxSvActive15.AutoSize = true;
            checkBoxSvActive15.Location = new Point(132, 10);
            checkBoxSvActive15.Name = "checkBoxSvActive15";
            checkBoxSvActive15.Size = new Size(56, 17);
            checkBoxSvActive15.TabIndex = 2;
            checkBoxSvActive15.Text = "Active";
            checkBoxSvActive15.UseVisualStyleBackColor = true;
            //
            // groupBoxSv24
            //
            groupBoxSv24.Controls.Add(checkBoxSvDefault24);
            groupBoxSv24.Controls.Add(labelSvStatus24);
            groupBoxSv24.Controls.Add(textBoxSvStatus24);
            groupBoxSv24.Controls.Add(checkBoxSvActive24);
            groupBoxSv24.Controls.Add(checkBoxSv24);
            groupBoxSv24.Location = new Point(411, 416);
            groupBoxSv24.Name = "groupBoxSv24";
            groupBoxSv24.Size = new Size(198, 53);
            groupBoxSv24.TabIndex = 41;
            groupBoxSv24.TabStop = false;
            groupBoxSv24.Text = "SV 24";
            //
            // checkBoxSvDefault24
            //
            checkBoxSvDefault24.AutoSize = true;
            checkBoxSvDefault24.Location = new Point(130, 29);
            checkBoxSvDefault24.Name = "checkBoxSvDefault24";
            checkBoxSvDefault24.Size = new Size(60, 17);
            checkBoxSvDefault24.TabIndex = 59;
            checkBoxSvDefault24.Text = "Default";
            checkBoxSvDefault24.UseVisualStyleBackColor = true;
            //
            // labelSvStatus24
            //
            labelSvStatus24.AutoSize = true;
            labelSvStatus24.Location = new Point(60, 11);
            labelSvStatus24.Name = "labelSvStatus24";
            labelSvStatus24.Size = new Size(40, 13);
            labelSvStatus24.TabIndex = 58;
            labelSvStatus24.Text = "Status";
            //
            // textBoxSvStatus24
            //
            textBoxSvStatus24.Location = new Point(63, 27);
            textBoxSvStatus24.Name = "textBoxSvStatus24";
            textBoxSvStatus24.ReadOnly = true;
            textBoxSvStatus24.Size = new Size(45, 20);
            textBoxSvStatus24.TabIndex = 57;
            //
            // checkBoxSvActive24
            //
            checkBoxSvActive24.AutoSize = true;
            checkBoxSvActive24.Location = new Point(130, 10);
            checkBoxSvActive24.Name = "checkBoxSvActive24";
            checkBoxSvActive24.Size = new Size(56, 17);
            checkBoxSvActive24.TabIndex = 2;
            checkBoxSvActive24.Text = "Active";
            checkBoxSvActive24.UseVisualStyleBackColor = true;
            //
            // groupBoxSv23
            //
            groupBoxSv23.Controls.Add(checkBoxSvDefault23);
            groupBoxSv23.Controls.Add(labelSvStatus23);
            groupBoxSv23.Controls.Add(textBoxSvStatus23);
            groupBoxSv23.Controls.Add(checkBoxSvActive23);
            groupBoxSv23.Controls.Add(checkBoxSv23);
            groupBoxSv23.Location = new Point(411, 357);
            groupBoxSv23.Name = "groupBoxSv23";
            groupBoxSv23.Size = new Size(198, 53);
            groupBoxSv23.TabIndex = 40;
            groupBoxSv23.TabStop = false;
            groupBoxSv23.Text = "SV 23";
            //
            // checkBoxSvDefault23
            //
            checkBoxSvDefault23.AutoSize = true;
            checkBoxSvDefault23.Location = new Point(130, 29);
            checkBoxSvDefault23.Name = "checkBoxSvDefault23";
            checkBoxSvDefault23.Size = new Size(60, 17);
            checkBoxSvDefault23.TabIndex = 59;
            checkBoxSvDefault23.Text = "Default";
            checkBoxSvDefault23.UseVisualStyleBackColor = true;
            //
            // labelSvStatus23
            //
            labelSvStatus23.AutoSize = true;
            labelSvStatus23.Location = new Point(60, 11);
            labelSvStatus23.Name = "labelSvStatus23";
            labelSvStatus23.Size = new Size(40, 13);
            labelSvStatus23.TabIndex = 58;
            labelSvStatus23.Text = "Status";
            //
            // textBoxSvStatus23
            //
            textBoxSvStatus23.Location = new Point(63, 27);
            textBoxSvStatus23.Name = "textBoxSvStatus23";
            textBoxSvStatus23.ReadOnly = true;
            textBoxSvStatus23.Size = new Size(45, 20);
            textBoxSvStatus23.TabIndex = 57;
            //
            // checkBoxSvActive23
            //
            checkBoxSvActive23.AutoSize = true;
            checkBoxSvActive23.Location = new Point(131, 10);
            checkBoxSvActive23.Name = "checkBoxSvActive23";
            checkBoxSvActive23.Size = new Size(56, 17);
            checkBoxSvActive23.TabIndex = 2;
            checkBoxSvActive23.Text = "Active";
            checkBoxSvActive23.UseVisualStyleBackColor = true;
            //
            // groupBoxSv20
            //
            groupBoxSv20.Controls.Add(checkBoxSvDefault20);
            groupBoxSv20.Controls.Add(labelSvStatus20);
            groupBoxSv20.Controls.Add(textBoxSvStatus20);
            groupBoxSv20.Controls.Add(checkBoxSvActive20);
            groupBoxSv20.Controls.Add(checkBoxSv20);
            groupBoxSv20.Location = new Point(411, 180);
            groupBoxSv20.Name = "groupBoxSv20";
            groupBoxSv20.Size = new Size(198, 53);
            groupBoxSv20.TabIndex = 39;
            groupBoxSv20.TabStop = false;
            groupBoxSv20.Text = "SV 20";
            //
            // checkBoxSvDefault20
            //
            checkBoxSvDefault20.AutoSize = true;
            checkBoxSvDefault20.Location = new Point(131, 29);
            checkBoxSvDefault20.Name = "checkBoxSvDefault20";
            checkBoxSvDefault20.Size = new Size(60, 17);
            checkBoxSvDefault20.TabIndex = 59;
            checkBoxSvDefault20.Text = "Default";
            checkBoxSvDefault20.UseVisualStyleBackColor = true;
            //
            // labelSvStatus20
            //
            labelSvStatus20.AutoSize = true;
            labelSvStatus20.Location = new Point(60, 11);
            labelSvStatus20.Name = "labelSvStatus20";
            labelSvStatus20.Size = new Size(40, 13);
            labelSvStatus20.TabIndex = 58;
            labelSvStatus20.Text = "Status";
            //
            // textBoxSvStatus20
            //
            textBoxSvStatus20.Location = new Point(63, 27);
            textBoxSvStatus20.Name = "textBoxSvStatus20";
            textBoxSvStatus20.ReadOnly = true;
            textBoxSvStatus20.Size = new Size(45, 20);
            textBoxSvStatus20.TabIndex = 57;
            //
            // checkBoxSvActive20
            //
            checkBoxSvActive20.AutoSize = true;
            checkBoxSvActive20.Location = new Point(131, 10);
            checkBoxSvActive20.Name = "checkBoxSvActive20";
            checkBoxSvActive20.Size = new Size(56, 17);
            checkBoxSvActive20.TabIndex = 2;
            checkBoxSvActive20.Text = "Active";
            checkBoxSvActive20.UseVisualStyleBackColor = true;
            //
            // groupBoxSv19
            //
            groupBoxSv19.Controls.Add(checkBoxSvDefault19);
            groupBoxSv19.Controls.Add(labelSvStatus19);
            groupBoxSv19.Controls.Add(textBoxSvStatus19);
            groupBoxSv19.Controls.Add(checkBoxSvActive19);
            groupBoxSv19.Controls.Add(checkBoxSv19);
            groupBoxSv19.Location = new Point(411, 121);
            groupBoxSv19.Name = "groupBoxSv19";
            groupBoxSv19.Size = new Size(198, 53);
            groupBoxSv19.TabIndex = 38;
            groupBoxSv19.TabStop = false;
            groupBoxSv19.Text = "SV 19";
            //
            // checkBoxSvDefault19
            //
            checkBoxSvDefault19.AutoSize = true;
            checkBoxSvDefault19.Location = new Point(131, 29);
            checkBoxSvDefault19.Name = "checkBoxSvDefault19";
            checkBoxSvDefault19.Size = new Size(60, 17);
            checkBoxSvDefault19.TabIndex = 59;
            checkBoxSvDefault19.Text = "Default";
            checkBoxSvDefault19.UseVisualStyleBackColor = true;
            //
            // labelSvStatus19
            //
            labelSvStatus19.AutoSize = true;
            labelSvStatus19.Location = new Point(60, 11);
            labelSvStatus19.Name = "labelSvStatus19";
            labelSvStatus19.Size = new Size(40, 13);
            labelSvStatus19.TabIndex = 58;
            labelSvStatus19.Text = "Status";
            //
            // textBoxSvStatus19
            //
            textBoxSvStatus19.Location = new Point(63, 27);
            textBoxSvStatus19.Name = "textBoxSvStatus19";
            textBoxSvStatus19.ReadOnly = true;
            textBoxSvStatus19.Size = new Size(45, 20);
            textBoxSvStatus19.TabIndex = 57;
            //
            // checkBoxSvActive19
            //
            checkBoxSvActive19.AutoSize = true;
            checkBoxSvActive19.Location = new Point(131, 10);
            checkBoxSvActive19.Name = "checkBoxSvActive19";
            checkBoxSvActive19.Size = new Size(56, 17);
            checkBoxSvActive19.TabIndex = 2;
            checkBoxSvActive19.Text = "Active";
            checkBoxSvActive19.UseVisualStyleBackColor = true;
            //
            // groupBoxSv18
            //
            groupBoxSv18.Controls.Add(checkBoxSvDefault18);
            groupBoxSv18.Controls.Add(labelSvStatus18);
            groupBoxSv18.Controls.Add(textBoxSvStatus18);
            groupBoxSv18.Controls.Add(checkBoxSvActive18);
            groupBoxSv18.Controls.Add(checkBoxSv18);
            groupBoxSv18.Location = new Point(411, 62);
            groupBoxSv18.Name = "groupBoxSv18";
            groupBoxSv18.Size = new Size(198, 53);
            groupBoxSv18.TabIndex = 37;
            groupBoxSv18.TabStop = false;
            groupBoxSv18.Text = "SV 18";
            //
            // checkBoxSvDefault18
            //
            checkBoxSvDefault18.AutoSize = true;
            checkBoxSvDefault18.Location = new Point(130, 29);
            checkBoxSvDefault18.Name = "checkBoxSvDefault18";
            checkBoxSvDefault18.Size = new Size(60, 17);
            checkBoxSvDefault18.TabIndex = 59;
            checkBoxSvDefault18.Text = "Default";
            checkBoxSvDefault18.UseVisualStyleBackColor = true;
            //
            // labelSvStatus18
            //
            labelSvStatus18.AutoSize = true;
            labelSvStatus18.Location = new Point(60, 11);
            labelSvStatus18.Name = "labelSvStatus18";
            labelSvStatus18.Size = new Size(40, 13);
            labelSvStatus18.TabIndex = 58;
            labelSvStatus18.Text = "Status";
            //
            // textBoxSvStatus18
            //
            textBoxSvStatus18.Location = new Point(63, 27);
            textBoxSvStatus18.Name = "textBoxSvStatus18";
            textBoxSvStatus18.ReadOnly = true;
            textBoxSvStatus18.Size = new Size(45, 20);
            textBoxSvStatus18.TabIndex = 57;
            //
            // checkBoxSvActive18
            //
            checkBoxSvActive18.AutoSize = true;
            checkBoxSvActive18.Location = new Point(131, 10);
            checkBoxSvActive18.Name = "checkBoxSvActive18";
            checkBoxSvActive18.Size = new Size(56, 17);
            checkBoxSvActive18.TabIndex = 2;
            checkBoxSvActive18.Text = "Active";
            checkBoxSvActive18.UseVisualStyleBackColor = true;
            //
            // groupBoxSv17
            //
            groupBoxSv17.Controls.Add(checkBoxSvDefault17);
            groupBoxSv17.Controls.Add(labelSvStatus17);
            groupBoxSv17.Controls.Add(textBoxSvStatus17);
            groupBoxSv17.Controls.Add(checkBoxSvActive17);
            groupBoxSv17.Controls.Add(checkBoxSv17);
            groupBoxSv17.Location = new Point(411, 3);
            groupBoxSv17.Name = "groupBoxSv17";
            groupBoxSv17.Size = new Size(198, 53);
            groupBoxSv17.TabIndex = 36;
            groupBoxSv17.TabStop = false;
            groupBoxSv17.Text = "SV 17";
            //
            // checkBoxSvDefault17
            //
            checkBoxSvDefault17.AutoSize = true;
            checkBoxSvDefault17.Location = new Point(130, 29);
            checkBoxSvDefault17.Name = "checkBoxSvDefault17";
            checkBoxSvDefault17.Size = new Size(60, 17);
            checkBoxSvDefault17.TabIndex = 59;
            checkBoxSvDefault17.Text = "Default";
            checkBoxSvDefault17.UseVisualStyleBackColor = true;
            //
            // labelSvStatus17
            //
            labelSvStatus17.AutoSize = true;
            labelSvStatus17.Location = new Point(60, 11);
            labelSvStatus17.Name = "labelSvStatus17";
            labelSvStatus17.Size = new Size(40, 13);
            labelSvStatus17.TabIndex = 58;
            labelSvStatus17.Text = "Status";
            //
            // textBoxSvStatus17
            //
            textBoxSvStatus17.Location = new Point(63, 27);
            textBoxSvStatus17.Name = "textBoxSvStatus17";
            textBoxSvStatus17.ReadOnly = true;
            textBoxSvStatus17.Size = new Size(45, 20);
            textBoxSvStatus17.TabIndex = 57;
            //
            // checkBoxSvActive17
            //
            checkBoxSvActive17.AutoSize = true;
            checkBoxSvActive17.Location = new Point(131, 9);
            checkBoxSvActive17.Name = "checkBoxSvActive17";
            checkBoxSvActive17.Size = new Size(56, 17);
            checkBoxSvActive17.TabIndex = 2;
            checkBoxSvActive17.Text = "Active";
            checkBoxSvActive17.UseVisualStyleBackColor = true;
            //
            // groupBoxSv22
            //
            groupBoxSv22.Controls.Add(checkBoxSvDefault22);
            groupBoxSv22.Controls.Add(labelSvStatus22);
            groupBoxSv22.Controls.Add(textBoxSvStatus22);
            groupBoxSv22.Controls.Add(checkBoxSvActive22);
            groupBoxSv22.Controls.Add(checkBoxSv22);
            groupBoxSv22.Location = new Point(411, 298);
            groupBoxSv22.Name = "groupBoxSv22";
            groupBoxSv22.Size = new Size(198, 53);
            groupBoxSv22.TabIndex = 35;
            groupBoxSv22.TabStop = false;
            groupBoxSv22.Text = "SV 22";
            //
            // checkBoxSvDefault22
            //
            checkBoxSvDefault22.AutoSize = true;
            checkBoxSvDefault22.Location = new Point(130, 29);
            checkBoxSvDefault22.Name = "checkBoxSvDefault22";
            checkBoxSvDefault22.Size = new Size(60, 17);
            checkBoxSvDefault22.TabIndex = 59;
            checkBoxSvDefault22.Text = "Default";
            checkBoxSvDefault22.UseVisualStyleBackColor = true;
            //
            // labelSvStatus22
            //
            labelSvStatus22.AutoSize = true;
            labelSvStatus22.Location = new Point(60, 11);
            labelSvStatus22.Name = "labelSvStatus22";
            labelSvStatus22.Size = new Size(40, 13);
            labelSvStatus22.TabIndex = 58;
            labelSvStatus22.Text = "Status";
            //
            // textBoxSvStatus22
            //
            textBoxSvStatus22.Location = new Point(63, 27);
            textBoxSvStatus22.Name = "textBoxSvStatus22";
            textBoxSvStatus22.ReadOnly = true;
            textBoxSvStatus22.Size = new Size(45, 20);
            textBoxSvStatus22.TabIndex = 57;
            //
            // checkBoxSvActive22
            //
            checkBoxSvActive22.AutoSize = true;
            checkBoxSvActive22.Location = new Point(131, 10);
            checkBoxSvActive22.Name = "checkBoxSvActive22";
            checkBoxSvActive22.Size = new Size(56, 17);
            checkBoxSvActive22.TabIndex = 2;
            checkBoxSvActive22.Text = "Active";
            checkBoxSvActive22.UseVisualStyleBackColor = true;
            //
            // groupBoxSv21
            //
            groupBoxSv21.Controls.Add(checkBoxSvDefault21);
            groupBoxSv21.Controls.Add(labelSvStatus21);
            groupBoxSv21.Controls.Add(textBoxSvStatus21);
            groupBoxSv21.Controls.Add(checkBoxSvActive21);
            groupBoxSv21.Controls.Add(checkBoxSv21);
            groupBoxSv21.Location = new Point(411, 239);
            groupBoxSv21.Name = "groupBoxSv21";
            groupBoxSv21.Size = new Size(198, 53);
            groupBoxSv21.TabIndex = 34;
            groupBoxSv21.TabStop = false;
            groupBoxSv21.Text = "SV 21";
            //
            // checkBoxSvDefault21
            //
            checkBoxSvDefault21.AutoSize = true;
            checkBoxSvDefault21.Location = new Point(130, 29);
            checkBoxSvDefault21.Name = "checkBoxSvDefault21";
            checkBoxSvDefault21.Size = new Size(60, 17);
            checkBoxSvDefault21.TabIndex = 59;
            checkBoxSvDefault21.Text = "Default";
            checkBoxSvDefault21.UseVisualStyleBackColor = true;
            //
            // labelSvStatus21
            //
            labelSvStatus21.AutoSize = true;
            labelSvStatus21.Location = new Point(60, 11);
            labelSvStatus21.Name = "labelSvStatus21";
            labelSvStatus21.Size = new Size(40, 13);
            labelSvStatus21.TabIndex = 58;
            labelSvStatus21.Text = "Status";
            //
            // textBoxSvStatus21
            //
            textBoxSvStatus21.Location = new Point(63, 27);
            textBoxSvStatus21.Name = "textBoxSvStatus21";
            textBoxSvStatus21.ReadOnly = true;
            textBoxSvStatus21.Size = new Size(45, 20);
            textBoxSvStatus21.TabIndex = 57;
            //
            // checkBoxSvActive21
            //
            checkBoxSvActive21.AutoSize = true;
            checkBoxSvActive21.Location = new Point(130, 10);
            checkBoxSvActive21.Name = "checkBoxSvActive21";
            checkBoxSvActive21.Size = new Size(56, 17);
            checkBoxSvActive21.TabIndex = 2;
            checkBoxSvActive21.Text = "Active";
            checkBoxSvActive21.UseVisualStyleBackColor = true;
            //
            // groupBoxSv8
            //
            groupBoxSv8.Controls.Add(checkBoxSvDefault8);
            groupBoxSv8.Controls.Add(labelSvStatus8);
            groupBoxSv8.Controls.Add(textBoxSvStatus8);
            groupBoxSv8.Controls.Add(checkBoxSvActive8);
            groupBoxSv8.Controls.Add(checkBoxSv8);
            groupBoxSv8.Location = new Point(3, 416);
            groupBoxSv8.Name = "groupBoxSv8";
            groupBoxSv8.Size = new Size(198, 53);
            groupBoxSv8.TabIndex = 47;
            groupBoxSv8.TabStop = false;
            groupBoxSv8.Text = "SV 8";
            //
            // checkBoxSvDefault8
            //
            checkBoxSvDefault8.AutoSize = true;
            checkBoxSvDefault8.Location = new Point(131, 29);
            checkBoxSvDefault8.Name = "checkBoxSvDefault8";
            checkBoxSvDefault8.Size = new Size(60, 17);
            checkBoxSvDefault8.TabIndex = 59;
            checkBoxSvDefault8.Text = "Default";
            checkBoxSvDefault8.UseVisualStyleBackColor = true;
            //
            // labelSvStatus8
            //
            labelSvStatus8.AutoSize = true;
            labelSvStatus8.Location = new Point(60, 11);
            labelSvStatus8.Name = "labelSvStatus8";
            labelSvStatus8.Size = new Size(40, 13);
            labelSvStatus8.TabIndex = 58;
            labelSvStatus8.Text = "Status";
            //
            // textBoxSvStatus8
            //
            textBoxSvStatus8.Location = new Point(63, 27);
            textBoxSvStatus8.Name = "textBoxSvStatus8";
            textBoxSvStatus8.ReadOnly = true;
            textBoxSvStatus8.Size = new Size(45, 20);
            textBoxSvStatus8.TabIndex = 57;
            //
            // checkBoxSvActive8
            //
            checkBoxSvActive8.AutoSize = true;
            checkBoxSvActive8.Location = new Point(131, 10);
            checkBoxSvActive8.Name = "checkBoxSvActive8";
            checkBoxSvActive8.Size = new Size(56, 17);
            checkBoxSvActive8.TabIndex = 2;
            checkBoxSvActive8.Text = "Active";
            checkBoxSvActive8.UseVisualStyleBackColor = true;
            //
            // groupBoxSv7
            //
            groupBoxSv7.Controls.Add(checkBoxSvDefault7);
            groupBoxSv7.Controls.Add(labelSvStatus7);
            groupBoxSv7.Controls.Add(textBoxSvStatus7);
            groupBoxSv7.Controls.Add(checkBoxSvActive7);
            groupBoxSv7.Controls.Add(checkBoxSv7);
            groupBoxSv7.Location = new Point(3, 357);
            groupBoxSv7.Name = "groupBoxSv7";
            groupBoxSv7.Size = new Size(198, 53);
            groupBoxSv7.TabIndex = 46;
            groupBoxSv7.TabStop = false;
            groupBoxSv7.Text = "SV 7";
            //
            // checkBoxSvDefault7
            //
            checkBoxSvDefault7.AutoSize = true;
            checkBoxSvDefault7.Location = new Point(132, 29);
            checkBoxSvDefault7.Name = "checkBoxSvDefault7";
            checkBoxSvDefault7.Size = new Size(60, 17);
            checkBoxSvDefault7.TabIndex = 59;
            checkBoxSvDefault7.Text = "Default";
            checkBoxSvDefault7.UseVisualStyleBackColor = true;
            //
            // labelSvStatus7
            //
            labelSvStatus7.AutoSize = true;
            labelSvStatus7.Location = new Point(60, 11);
            labelSvStatus7.Name = "labelSvStatus7";
            labelSvStatus7.Size = new Size(40, 13);
            labelSvStatus7.TabIndex = 58;
            labelSvStatus7.Text = "Status";
            //
            // textBoxSvStatus7
            //
            textBoxSvStatus7.Location = new Point(63, 27);
            textBoxSvStatus7.Name = "textBoxSvStatus7";
            textBoxSvStatus7.ReadOnly = true;
            textBoxSvStatus7.Size = new Size(45, 20);
            textBoxSvStatus7.TabIndex = 57;
            //
            // checkBoxSvActive7
            //
            checkBoxSvActive7.AutoSize = true;
            checkBoxSvActive7.Location = new Point(132, 10);
            checkBoxSvActive7.Name = "checkBoxSvActive7";
            checkBoxSvActive7.Size = new Size(56, 17);
            checkBoxSvActive7.TabIndex = 2;
            checkBoxSvActive7.Text = "Active";
            checkBoxSvActive7.UseVisualStyleBackColor = true;
            //
            // groupBoxSv4
            //
            groupBoxSv4.Controls.Add(checkBoxSvDefault4);
            groupBoxSv4.Controls.Add(labelSvStatus4);
            groupBoxSv4.Controls.Add(checkBoxSvActive4);
            groupBoxSv4.Controls.Add(textBoxSvStatus4);
            groupBoxSv4.Controls.Add(checkBoxSv4);
            groupBoxSv4.Location = new Point(3, 180);
            groupBoxSv4.Name = "groupBoxSv4";
            groupBoxSv4.Size = new Size(198, 53);
            groupBoxSv4.TabIndex = 45;
            groupBoxSv4.TabStop = false;
            groupBoxSv4.Text = "SV 4";
            //
            // checkBoxSvDefault4
            //
            checkBoxSvDefault4.AutoSize = true;
            checkBoxSvDefault4.Location = new Point(131, 29);
            checkBoxSvDefault4.Name = "checkBoxSvDefault4";
            checkBoxSvDefault4.Size = new Size(60, 17);
            checkBoxSvDefault4.TabIndex = 55;
            checkBoxSvDefault4.Text = "Default";
            checkBoxSvDefault4.UseVisualStyleBackColor = true;
            //
            // labelSvStatus4
            //
            labelSvStatus4.AutoSize = true;
            labelSvStatus4.Location = new Point(60, 11);
            labelSvStatus4.Name = "labelSvStatus4";
            labelSvStatus4.Size = new Size(40, 13);
            labelSvStatus4.TabIndex = 54;
            labelSvStatus4.Text = "Status";
            //
            // checkBoxSvActive4
            //
            checkBoxSvActive4.AutoSize = true;
            checkBoxSvActive4.Location = new Point(131, 10);
            checkBoxSvActive4.Name = "checkBoxSvActive4";
            checkBoxSvActive4.Size = new Size(56, 17);
            checkBoxSvActive4.TabIndex = 2;
            checkBoxSvActive4.Text = "Active";
            checkBoxSvActive4.UseVisualStyleBackColor = true;
            //
            // textBoxSvStatus4
            //
            textBoxSvStatus4.Location = new Point(63, 27);
            textBoxSvStatus4.Name = "textBoxSvStatus4";
            textBoxSvStatus4.ReadOnly = true;
            textBoxSvStatus4.Size = new Size(45, 20);
            textBoxSvStatus4.TabIndex = 53;
            //
            // groupBoxSv3
            //
            groupBoxSv3.Controls.Add(checkBoxSvDefault3);
            groupBoxSv3.Controls.Add(labelSvStatus3);
            groupBoxSv3.Controls.Add(checkBoxSvActive3);
            groupBoxSv3.Controls.Add(textBoxSvStatus3);
            groupBoxSv3.Controls.Add(checkBoxSv3);
            groupBoxSv3.Location = new Point(3, 121);
            groupBoxSv3.Name = "groupBoxSv3";
            groupBoxSv3.Size = new Size(198, 53);
            groupBoxSv3.TabIndex = 44;
            groupBoxSv3.TabStop = false;
            groupBoxSv3.Text = "SV 3";
            //
            // checkBoxSvDefault3
            //
            checkBoxSvDefault3.AutoSize = true;
            checkBoxSvDefault3.Location = new Point(131, 29);
            checkBoxSvDefault3.Name = "checkBoxSvDefault3";
            checkBoxSvDefault3.Size = new Size(60, 17);
            checkBoxSvDefault3.TabIndex = 53;
            checkBoxSvDefault3.Text = "Default";
            checkBoxSvDefault3.UseVisualStyleBackColor = true;
            //
            // labelSvStatus3
            //
            labelSvStatus3.AutoSize = true;
            labelSvStatus3.Location = new Point(60, 11);
            labelSvStatus3.Name = "labelSvStatus3";
            labelSvStatus3.Size = new Size(40, 13);
            labelSvStatus3.TabIndex = 52;
            labelSvStatus3.Text = "Status";
            //
            // checkBoxSvActive3
            //
            checkBoxSvActive3.AutoSize = true;
            checkBoxSvActive3.Location = new Point(132, 11);
            checkBoxSvActive3.Name = "checkBoxSvActive3";
            checkBoxSvActive3.Size = new Size(56, 17);
            checkBoxSvActive3.TabIndex = 2;
            checkBoxSvActive3.Text = "Active";
            checkBoxSvActive3.UseVisualStyleBackColor = true;
            //
            // textBoxSvStatus3
            //
            textBoxSvStatus3.Location = new Point(63, 27);
            textBoxSvStatus3.Name = "textBoxSvStatus3";
            textBoxSvStatus3.ReadOnly = true;
            textBoxSvStatus3.Size = new Size(45, 20);
            textBoxSvStatus3.TabIndex = 51;
            //
            // groupBoxSv6
            //
            groupBoxSv6.Controls.Add(checkBoxSvDefault6);
            groupBoxSv6.Controls.Add(labelSvStatus6);
            groupBoxSv6.Controls.Add(textBoxSvStatus6);
            groupBoxSv6.Controls.Add(checkBoxSvActive6);
            groupBoxSv6.Controls.Add(checkBoxSv6);
            groupBoxSv6.Location = new Point(3, 298);
            groupBoxSv6.Name = "groupBoxSv6";
            groupBoxSv6.Size = new Size(198, 53);
            groupBoxSv6.TabIndex = 43;
            groupBoxSv6.TabStop = false;
            groupBoxSv6.Text = "SV 6";
            //
            // checkBoxSvDefault6
            //
            checkBoxSvDefault6.AutoSize = true;
            checkBoxSvDefault6.Location = new Point(131, 29);
            checkBoxSvDefault6.Name = "checkBoxSvDefault6";
            checkBoxSvDefault6.Size = new Size(60, 17);
            checkBoxSvDefault6.TabIndex = 59;
            checkBoxSvDefault6.Text = "Default";
            checkBoxSvDefault6.UseVisualStyleBackColor = true;
            //
            // labelSvStatus6
            //
            labelSvStatus6.AutoSize = true;
            labelSvStatus6.Location = new Point(60, 11);
            labelSvStatus6.Name = "labelSvStatus6";
            labelSvStatus6.Size = new Size(40, 13);
            labelSvStatus6.TabIndex = 58;
            labelSvStatus6.Text = "Status";
            //
            // textBoxSvStatus6
            //
            textBoxSvStatus6.Location = new Point(63, 27);
            textBoxSvStatus6.Name = "textBoxSvStatus6";
            textBoxSvStatus6.ReadOnly = true;
            textBoxSvStatus6.Size = new Size(45, 20);
            textBoxSvStatus6.TabIndex = 57;
            //
            // checkBoxSvActive6
            //
            checkBoxSvActive6.AutoSize = true;
            checkBoxSvActive6.Location = new Point(131, 10);
            checkBoxSvActive6.Name = "checkBoxSvActive6";
            checkBoxSvActive6.Size = new Size(56, 17);
            checkBoxSvActive6.TabIndex = 2;
            checkBoxSvActive6.Text = "Active";
            checkBoxSvActive6.UseVisualStyleBackColor = true;
            //
            // groupBoxSv5
            //
            groupBoxSv5.Controls.Add(checkBoxSvDefault5);
            groupBoxSv5.Controls.Add(labelSvStatus5);
            groupBoxSv5.Controls.Add(checkBoxSvActive5);
            groupBoxSv5.Controls.Add(textBoxSvStatus5);
            groupBoxSv5.Controls.Add(checkBoxSv5);
            groupBoxSv5.Location = new Point(3, 239);
            groupBoxSv5.Name = "groupBoxSv5";
            groupBoxSv5.Size = new Size(198, 53);
            groupBoxSv5.TabIndex = 42;
            groupBoxSv5.TabStop = false;
            groupBoxSv5.Text = "SV 5";
            //
            // checkBoxSvDefault5
            //
            checkBoxSvDefault5.AutoSize = true;
            checkBoxSvDefault5.Location = new Point(131, 29);
            checkBoxSvDefault5.Name = "checkBoxSvDefault5";
            checkBoxSvDefault5.Size = new Size(60, 17);
            checkBoxSvDefault5.TabIndex = 56;
            checkBoxSvDefault5.Text = "Default";
            checkBoxSvDefault5.UseVisualStyleBackColor = true;
            //
            // labelSvStatus5
            //
            labelSvStatus5.AutoSize = true;
            labelSvStatus5.Location = new Point(60, 11);
            labelSvStatus5.Name = "labelSvStatus5";
            labelSvStatus5.Size = new Size(40, 13);
            labelSvStatus5.TabIndex = 56;
            labelSvStatus5.Text = "Status";
            //
            // checkBoxSvActive5
            //
            checkBoxSvActive5.AutoSize = true;
            checkBoxSvActive5.Location = new Point(131, 10);
            checkBoxSvActive5.Name = "checkBoxSvActive5";
            checkBoxSvActive5.Size = new Size(56, 17);
            checkBoxSvActive5.TabIndex = 2;
            checkBoxSvActive5.Text = "Active";
            checkBoxSvActive5.UseVisualStyleBackColor = true;
            //
            // textBoxSvStatus5
            //
            textBoxSvStatus5.Location = new Point(63, 27);
            textBoxSvStatus5.Name = "textBoxSvStatus5";
            textBoxSvStatus5.ReadOnly = true;
            textBoxSvStatus5.Size = new Size(45, 20);
            textBoxSvStatus5.TabIndex = 55;
            //
            // buttonApply
            //
            buttonApply.Enabled = false;
            buttonApply.Location = new Point(541, 485);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(75, 23);
            buttonApply.TabIndex = 48;
            buttonApply.Text = "Apply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += buttonApply_Click;
            //
            // TargetIoControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonApply);
            Controls.Add(groupBoxSv8);
            Controls.Add(groupBoxSv7);
            Controls.Add(groupBoxSv4);
            Controls.Add(groupBoxSv3);
            Controls.Add(groupBoxSv6);
            Controls.Add(groupBoxSv5);
            Controls.Add(groupBoxSv24);
            Controls.Add(groupBoxSv23);
            Controls.Add(groupBoxSv20);
            Controls.Add(groupBoxSv19);
            Controls.Add(groupBoxSv18);
            Controls.Add(groupBoxSv17);
            Controls.Add(groupBoxSv22);
            Controls.Add(groupBoxSv21);
            Controls.Add(groupBoxSv16);
            Controls.Add(groupBoxSv15);
            Controls.Add(groupBoxSv12);
            Controls.Add(groupBoxSv11);
            Controls.Add(groupBoxSv10);
            Controls.Add(groupBoxSv9);
            Controls.Add(groupBoxSv14);
            Controls.Add(groupBoxSv13);
            Controls.Add(groupBoxSv2);
            Controls.Add(groupBoxSv1);
            Name = "TargetIoControl";
            Size = new Size(619, 511);
            Load += TargetIoControl_Load;
            groupBoxSv1.ResumeLayout(false);
            groupBoxSv1.PerformLayout();
            groupBoxSv2.ResumeLayout(false);
            groupBoxSv2.PerformLayout();
            groupBoxSv13.ResumeLayout(false);
            groupBoxSv13.PerformLayout();
            groupBoxSv14.ResumeLayout(false);
            groupBoxSv14.PerformLayout();
            groupBoxSv10.ResumeLayout(false);
            groupBoxSv10.PerformLayout();
            groupBoxSv9.ResumeLayout(false);
            groupBoxSv9.PerformLayout();
            groupBoxSv12.ResumeLayout(false);
            groupBoxSv12.PerformLayout();
            groupBoxSv11.ResumeLayout(false);
            groupBoxSv11.PerformLayout();
            groupBoxSv16.ResumeLayout(false);
            groupBoxSv16.PerformLayout();
            groupBoxSv15.ResumeLayout(false);
            groupBoxSv15.PerformLayout();
            groupBoxSv24.ResumeLayout(false);
            groupBoxSv24.PerformLayout();
            groupBoxSv23.ResumeLayout(false);
            groupBoxSv23.PerformLayout();
            groupBoxSv20.ResumeLayout(false);
            groupBoxSv20.PerformLayout();
            groupBoxSv19.ResumeLayout(false);
            groupBoxSv19.PerformLayout();
            groupBoxSv18.ResumeLayout(false);
            groupBoxSv18.PerformLayout();
            groupBoxSv17.ResumeLayout(false);
            groupBoxSv17.PerformLayout();
            groupBoxSv22.ResumeLayout(false);
            groupBoxSv22.PerformLayout();
            groupBoxSv21.ResumeLayout(false);
            groupBoxSv21.PerformLayout();
            groupBoxSv8.ResumeLayout(false);
            groupBoxSv8.PerformLayout();
            groupBoxSv7.ResumeLayout(false);
            groupBoxSv7.PerformLayout();
            groupBoxSv4.ResumeLayout(false);
            groupBoxSv4.PerformLayout();
            groupBoxSv3.ResumeLayout(false);
            groupBoxSv3.PerformLayout();
            groupBoxSv6.ResumeLayout(false);
            groupBoxSv6.PerformLayout();
            groupBoxSv5.ResumeLayout(false);
            groupBoxSv5.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Must be called before UpdateControl, which uses packet without checking it. Clearing
        /// settingsRead makes the next update reread the default and active settings for this
        /// packet and firmware. Always returns true.
        /// </summary>
        public override bool Init(SvPacket packet, Version firmwareVersion, params object[] args)
        {
            this.packet = packet;
            this.firmwareVersion = firmwareVersion;
            settingsRead = false;
            return true;
        }

        /// <summary>
        /// Each call makes one round of requests: the first-time settings read, then any pending
        /// writes, then the status read. It returns false when the settings read or the status read
        /// fails. Failed writes are only logged and stay pending, so they are sent again on a later
        /// call.
        /// </summary>
        public override bool UpdateControl()
        {
            uint svState = 0, svFaults = 0, mask;
            TargetCommunications.enumPacketError error;
            stIoSettings ioSettings = default(stIoSettings);
            stDefaultIoState defaultIoState = default(stDefaultIoState);

            if (!settingsRead)
            {
                // Only firmware newer than ver2_1_0_0 is asked for the default state. On older
                // firmware, or when the read fails, the Default boxes are hidden instead.
                if (firmwareVersion > SupportedVersions.ver2_1_0_0)
                {
                    if ((error = packet.GetDefaultIoState(ref defaultIoState)) == TargetCommunications.enumPacketError.NoError)
                    {
                        updatingControls = true;
                        // mask starts at 1 and shifts left on each pass, so index i tests bit i.
                        // For example, sv = 0x5 checks the Default boxes of SV 1 and SV 3.
                        mask = 1;
                        for (int i = 0; i < 24; i++)
                        {
                            svDefaultCheckBoxes[i].Checked = (defaultIoState.sv & mask) == mask;
                            mask <<= 1;
                        }
                        updatingControls = false;
                    }
                    else
                    {
                        for (int i = 0; i < svDefaultCheckBoxes.Length; i++)
                        {
                            svDefaultCheckBoxes[i].Visible = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < svDefaultCheckBoxes.Length; i++)
                    {
                        svDefaultCheckBoxes[i].Visible = false;
                    }
                }

                if ((error = packet.GetIoSettings(ref ioSettings)) == TargetCommunications.enumPacketError.NoError)
                {
                    // settingsRead is set only here. If GetIoSettings fails, the default-state
                    // branch above runs again next call, and this call returns before any writes
                    // or the status read.
                    settingsRead = true;
                    updatingControls = true;
                    mask = 1;
                    for (int i = 0; i < 24; i++)
                    {
                        svActiveCheckBoxes[i].Checked = (ioSettings.activeSvOutputs & mask) == mask;
                        mask <<= 1;
                    }
                    updatingControls = false;
                }
                else
                {
                    return false;
                }
            }

            if (outputsChanged)
            {
                if ((error = packet.SetSvOutputs(svOutputs)) != TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine("SetSvOutputs failed: {0}", StringEnum.GetStringValue(error));
                }
                else
                {
                    // Each successful write is followed by a 10 ms pause before the next request.
                    Thread.Sleep(10);
                    outputsChanged = false;
                }
            }

            // The button is enabled as soon as either kind of edit is pending, before Apply is
            // pressed.
            if (activeOutputsChanged || defaultStateChanged)
            {
                buttonApply.Enabled = true;
            }

            // The default state is written before the active settings. Each write requires Apply
            // and clears only its own flag on success.
            if (applyRequested && defaultStateChanged)
            {
                if ((error = packet.SetDefaultIoState_Sv(defaultSvState)) != TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine("SetDefaultIoState_Sv failed: {0}", StringEnum.GetStringValue(error));
                }
                else
                {
                    Thread.Sleep(10);
                    defaultStateChanged = false;
                }
            }

            if (applyRequested && activeOutputsChanged)
            {
                // A fresh struct is sent with only activeSvOutputs filled in, so the other
                // stIoSettings fields go out at their default values.
                ioSettings = default(stIoSettings);
                ioSettings.activeSvOutputs = activeSvOutputs;
                if ((error = packet.SetIoSettings(ioSettings)) != TargetCommunications.enumPacketError.NoError)
                {
                    Console.WriteLine("SetIoSettings failed: {0}", StringEnum.GetStringValue(error));
                }
                else
                {
                    Thread.Sleep(10);
                    activeOutputsChanged = false;
                }
            }

            // Apply is finished only when both pending writes have succeeded. Until then
            // applyRequested stays set and the button stays enabled, so a failed write is sent
            // again on later calls.
            if (!defaultStateChanged && !activeOutputsChanged)
            {
                applyRequested = false;
                buttonApply.Enabled = false;
            }

            // A set fault bit shows Fault; otherwise the state bit shows On or Off. For example,
            // svState 0b01 with svFaults 0b10 gives SV 1 On, and SV 2 Fault with its output box
            // unchecked. Because updatingControls is set, writing Checked here does not change
            // svOutputs.
            if ((error = packet.GetSvStatus(out svState, out svFaults)) == TargetCommunications.enumPacketError.NoError)
            {
                updatingControls = true;
                mask = 1;
                for (int i = 0; i < 24; i++)
                {
                    svOutputCheckBoxes[i].Checked = (svState & mask) == mask;

                    if ((svFaults & mask) != mask)
                    {
                        if ((svState & mask) == mask)
                        {
                            svStatusTextBoxes[i].Text = "On";
                        }
                        else if ((svState & mask) != mask)
                        {
                            svStatusTextBoxes[i].Text = "Off";
                        }
                        else
                        {
                            svStatusTextBoxes[i].Text = "Unknown";
                        }
                    }
                    else
                    {
                        svStatusTextBoxes[i].Text = "Fault";
                    }
                    mask <<= 1;
                }
                updatingControls = false;
            }
            else
            {
                Console.WriteLine("GetSvStatus failed: {0}", StringEnum.GetStringValue(error));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by all 24 output boxes. It rebuilds the whole mask from every box rather than
        /// toggling only the sender's bit: boxes 1 and 4 checked give 0x9. The write is sent on the
        /// next UpdateControl call without waiting for Apply.
        /// </summary>
        private void SvOutputCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!updatingControls)
            {
                svOutputs = 0;
                for (int i = 0; i < 24; i++)
                {
                    if (svOutputCheckBoxes[i].Checked)
                    {
                        svOutputs |= 1u << i;
                    }
                }
                outputsChanged = true;
            }
        }

        /// <summary>
        /// Same rebuild for the Active boxes. The new mask is sent only after Apply is clicked.
        /// </summary>
        private void SvActiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!updatingControls)
            {
                activeSvOutputs = 0;
                for (int i = 0; i < 24; i++)
                {
                    if (svActiveCheckBoxes[i].Checked)
                    {
                        activeSvOutputs |= 1u << i;
                    }
                }
                activeOutputsChanged = true;
            }
        }

        /// <summary>
        /// Same rebuild for the Default boxes. The new mask is sent only after Apply is clicked.
        /// </summary>
        private void SvDefaultCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!updatingControls)
            {
                defaultSvState = 0;
                for (int i = 0; i < 24; i++)
                {
                    if (svDefaultCheckBoxes[i].Checked)
                    {
                        defaultSvState |= 1u << i;
                    }
                }
                defaultStateChanged = true;
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but has an empty body.
        /// </summary>
        private void TargetIoControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only sets the flag. The next UpdateControl call performs the pending writes and clears
        /// it once they all succeed.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            applyRequested = true;
        }
    }
}
