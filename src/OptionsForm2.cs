/*
 * A modal options dialog edits a MigrationOptions object. The caller must pass it through
 * SetSettings before the form loads, because the Load handler reads every value from it. OK runs
 * SaveValues, which validates the boxes, may ask for confirmation and only then writes all values
 * back. Cancel closes the dialog without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class OptionsForm2:Form
{
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton okButton;
    private ToolStripButton cancelButton;
    private Panel headerPanel;
    private Label headerNoteLabel;
    private Label headerStrikeoutLabel;
    private Label headerTextLabel;
    private Label headerTitleLabel;
    private GroupBox optionsGroupBox;
    private CheckBox option8CheckBox;
    private CheckBox option7CheckBox;
    private CheckBox option6CheckBox;
    private CheckBox option5CheckBox;
    private CheckBox option4CheckBox;
    private CheckBox option3CheckBox;
    private CheckBox option2CheckBox;
    private CheckBox option1CheckBox;
    private Panel infoPanel;
    private Label infoNoteLabel;
    private Label infoTextLabel;
    private Label infoTitleLabel;
    private CheckBox option9CheckBox;
    private Panel warningPanel;
    private Label warningTextLabel;
    private Label warningTitleLabel;
    private CheckBox confirmCheckBox;
    /// <summary>
    /// SaveValues writes through this reference, so the caller reads the results from the same
    /// object it passed in.
    /// </summary>
    private MigrationOptions settings;

    public OptionsForm2()
    {
        InitializeComponent();
    }

    public MigrationOptions GetSettings()
    {
        return settings;
    }

    public void SetSettings(MigrationOptions options)
    {
        settings=options;
    }

    /// <summary>
    /// If SetSettings was not called before the form is shown, GetSettings() here is null and
    /// LoadValues throws.
    /// </summary>
    private void OptionsForm2_Load(object sender,EventArgs e)
    {
        LoadValues();
    }

    private void LoadValues()
    {
        option1CheckBox.Checked=GetSettings().GetOption1();
        option2CheckBox.Checked=GetSettings().GetOption2();
        option3CheckBox.Checked=GetSettings().GetOption3();
        option4CheckBox.Checked=GetSettings().GetOption4();
        option5CheckBox.Checked=GetSettings().GetOption5();
        option6CheckBox.Checked=GetSettings().GetOption6();
        option7CheckBox.Checked=GetSettings().GetOption7();
        option8CheckBox.Checked=GetSettings().GetOption8();
        option9CheckBox.Checked=GetSettings().GetOption9();
        // The last checkbox is bound to the DryRun setting, not to a numbered option.
        confirmCheckBox.Checked=GetSettings().GetDryRun();
        UpdateControls();
    }

    /// <summary>
    /// Two gates come before any write, and failing either returns false with the settings
    /// untouched. First, at least one of the nine option boxes must be checked; option1 alone is
    /// enough. Second, when dry run is off, the user must answer Yes to a prompt.
    /// </summary>
    private bool SaveValues()
    {
        bool result=false;
        if(!option1CheckBox.Checked)
        {
            if(!option2CheckBox.Checked&&!option3CheckBox.Checked&&!option4CheckBox.Checked&&!option5CheckBox.Checked&&!option6CheckBox.Checked&&!option7CheckBox.Checked&&!option8CheckBox.Checked&&!option9CheckBox.Checked)
            {
                GetSettings().GetHost().ShowWarning(ResourceStrings.ye(1574642070));
                return result;
            }
        }
        if(!confirmCheckBox.Checked)
        {
            // Environment.NewLine is passed as the format argument of the message text.
            if(GetSettings().GetHost().ShowMessage(String.Format(ResourceStrings.ye(1574642137),Environment.NewLine),
                ResourceStrings.ye(1574677699),MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)!=DialogResult.Yes)
            {
                return result;
            }
        }
        // Ten values are written only after both gates pass.
        GetSettings().SetOption1(option1CheckBox.Checked);
        GetSettings().SetOption2(option2CheckBox.Checked);
        GetSettings().SetOption3(option3CheckBox.Checked);
        GetSettings().SetOption4(option4CheckBox.Checked);
        GetSettings().SetOption5(option5CheckBox.Checked);
        GetSettings().SetOption6(option6CheckBox.Checked);
        GetSettings().SetOption7(option7CheckBox.Checked);
        GetSettings().SetOption8(option8CheckBox.Checked);
        GetSettings().SetOption9(option9CheckBox.Checked);
        GetSettings().SetDryRun(confirmCheckBox.Checked);
        result=true;
        return result;
    }

    private void UpdateControls()
    {
    }

    private void CancelButton_Click(object sender,EventArgs e)
    {
        CancelDialog();
    }

    /// <summary>
    /// Setting DialogResult on a modal form closes it.
    /// </summary>
    private void CancelDialog()
    {
        DialogResult=DialogResult.Cancel;
    }

    private void OkButton_Click(object sender,EventArgs e)
    {
        AcceptDialog();
    }

    private void AcceptDialog()
    {
        // Clicking a toolstrip button does not take focus. Moving focus here lets the active
        // control run its Leave and Validating events before the values are read.
        toolStrip.Select();
        if(SaveValues())
        {
            // When SaveValues fails, DialogResult stays None and the dialog remains open.
            DialogResult=DialogResult.OK;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if(disposing&&components!=null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on every container while controls are added and resumed at the end, so
    /// each container is laid out once. The Load handler is attached here, which is how LoadValues
    /// runs.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources=new ComponentResourceManager(typeof(OptionsForm2));
        toolStrip=new ToolStrip();
        okButton=new ToolStripButton();
        cancelButton=new ToolStripButton();
        headerPanel=new Panel();
        headerNoteLabel=new Label();
        headerStrikeoutLabel=new Label();
        headerTextLabel=new Label();
        headerTitleLabel=new Label();
        optionsGroupBox=new GroupBox();
        option8CheckBox=new CheckBox();
        option7CheckBox=new CheckBox();
        option6CheckBox=new CheckBox();
        option5CheckBox=new CheckBox();
        option4CheckBox=new CheckBox();
        option3CheckBox=new CheckBox();
        option2CheckBox=new CheckBox();
        option1CheckBox=new CheckBox();
        infoPanel=new Panel();
        infoNoteLabel=new Label();
        infoTextLabel=new Label();
        infoTitleLabel=new Label();
        option9CheckBox=new CheckBox();
        warningPanel=new Panel();
        warningTextLabel=new Label();
        warningTitleLabel=new Label();
        confirmCheckBox=new CheckBox();
        toolStrip.SuspendLayout();
        headerPanel.SuspendLayout();
        optionsGroupBox.SuspendLayout();
        infoPanel.SuspendLayout();
        warningPanel.SuspendLayout();
        SuspendLayout();
        // toolStrip
        toolStrip.Items.AddRange(new ToolStripItem[]{okButton,cancelButton});
        toolStrip.Location=new Point(0,0);
        toolStrip.Name=ResourceStrings.ye(1574678326);
        toolStrip.ShowItemToolTips=false;
        toolStrip.Size=new Size(556,25);
        toolStrip.TabIndex=7;
        // okButton
        okButton.AutoToolTip=false;
        okButton.Image=(Image)resources.GetObject(ResourceStrings.ye(1574696122));
        okButton.ImageTransparentColor=Color.Magenta;
        okButton.Name=ResourceStrings.ye(1574696072);
        okButton.Size=new Size(86,22);
        okButton.Text=ResourceStrings.ye(1574695424);
        okButton.Click+=new EventHandler(OkButton_Click);
        // cancelButton
        cancelButton.AutoToolTip=false;
        cancelButton.Image=(Image)resources.GetObject(ResourceStrings.ye(1574676537));
        cancelButton.ImageTransparentColor=Color.Magenta;
        cancelButton.Name=ResourceStrings.ye(1574676499);
        cancelButton.Size=new Size(51,22);
        cancelButton.Text=ResourceStrings.ye(1574696093);
        cancelButton.Click+=new EventHandler(CancelButton_Click);
        // headerPanel
        headerPanel.BackColor=Color.Wheat;
        headerPanel.Controls.Add(headerNoteLabel);
        headerPanel.Controls.Add(headerStrikeoutLabel);
        headerPanel.Controls.Add(headerTextLabel);
        headerPanel.Controls.Add(headerTitleLabel);
        headerPanel.Dock=DockStyle.Top;
        headerPanel.Location=new Point(0,25);
        headerPanel.Name=ResourceStrings.ye(1574676957);
        headerPanel.Size=new Size(556,57);
        headerPanel.TabIndex=18;
        // headerNoteLabel
        headerNoteLabel.AutoSize=true;
        headerNoteLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Regular,GraphicsUnit.Point,238);
        headerNoteLabel.ForeColor=Color.Red;
        headerNoteLabel.Location=new Point(227,20);
        headerNoteLabel.Name=ResourceStrings.ye(1574696152);
        headerNoteLabel.Size=new Size(55,15);
        headerNoteLabel.TabIndex=17;
        headerNoteLabel.Text=ResourceStrings.ye(1574642457);
        // headerStrikeoutLabel
        headerStrikeoutLabel.AutoSize=true;
        headerStrikeoutLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Strikeout,GraphicsUnit.Point,238);
        headerStrikeoutLabel.ForeColor=Color.Blue;
        headerStrikeoutLabel.Location=new Point(382,5);
        headerStrikeoutLabel.Name=ResourceStrings.ye(1574676906);
        headerStrikeoutLabel.Size=new Size(105,15);
        headerStrikeoutLabel.TabIndex=16;
        headerStrikeoutLabel.Text=ResourceStrings.ye(1574642537);
        // headerTextLabel
        headerTextLabel.Dock=DockStyle.Fill;
        headerTextLabel.Location=new Point(40,0);
        headerTextLabel.Name=ResourceStrings.ye(1574695455);
        headerTextLabel.Padding=new Padding(0,5,0,0);
        headerTextLabel.Size=new Size(516,57);
        headerTextLabel.TabIndex=0;
        headerTextLabel.Text=resources.GetString(ResourceStrings.ye(1574695529));
        // headerTitleLabel
        headerTitleLabel.AutoSize=true;
        headerTitleLabel.Dock=DockStyle.Left;
        headerTitleLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Bold);
        headerTitleLabel.ForeColor=Color.SteelBlue;
        headerTitleLabel.Location=new Point(0,0);
        headerTitleLabel.Name=ResourceStrings.ye(1574696033);
        headerTitleLabel.Padding=new Padding(3,5,0,0);
        headerTitleLabel.Size=new Size(40,20);
        headerTitleLabel.TabIndex=15;
        headerTitleLabel.Text=ResourceStrings.ye(1574676736);
        // optionsGroupBox
        optionsGroupBox.Controls.Add(option8CheckBox);
        optionsGroupBox.Controls.Add(option7CheckBox);
        optionsGroupBox.Controls.Add(option6CheckBox);
        optionsGroupBox.Controls.Add(option5CheckBox);
        optionsGroupBox.Controls.Add(option4CheckBox);
        optionsGroupBox.Controls.Add(option3CheckBox);
        optionsGroupBox.Controls.Add(option2CheckBox);
        optionsGroupBox.Controls.Add(option1CheckBox);
        optionsGroupBox.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Bold);
        optionsGroupBox.Location=new Point(12,91);
        optionsGroupBox.Name=ResourceStrings.ye(1574695548);
        optionsGroupBox.Size=new Size(532,126);
        optionsGroupBox.TabIndex=19;
        optionsGroupBox.TabStop=false;
        optionsGroupBox.Text=ResourceStrings.ye(1574695510);
        // option8CheckBox
        option8CheckBox.AutoSize=true;
        option8CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option8CheckBox.Location=new Point(244,72);
        option8CheckBox.Name=ResourceStrings.ye(1574695681);
        option8CheckBox.Size=new Size(99,19);
        option8CheckBox.TabIndex=14;
        option8CheckBox.Text=ResourceStrings.ye(1574695709);
        option8CheckBox.UseVisualStyleBackColor=true;
        // option7CheckBox
        option7CheckBox.AutoSize=true;
        option7CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option7CheckBox.Location=new Point(244,48);
        option7CheckBox.Name=ResourceStrings.ye(1574694055);
        option7CheckBox.Size=new Size(118,19);
        option7CheckBox.TabIndex=12;
        option7CheckBox.Text=ResourceStrings.ye(1574694017);
        option7CheckBox.UseVisualStyleBackColor=true;
        // option6CheckBox
        option6CheckBox.AutoSize=true;
        option6CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option6CheckBox.Location=new Point(244,96);
        option6CheckBox.Name=ResourceStrings.ye(1574694137);
        option6CheckBox.Size=new Size(185,19);
        option6CheckBox.TabIndex=10;
        option6CheckBox.Text=ResourceStrings.ye(1574642518);
        option6CheckBox.UseVisualStyleBackColor=true;
        // option5CheckBox
        option5CheckBox.AutoSize=true;
        option5CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option5CheckBox.Location=new Point(244,24);
        option5CheckBox.Name=ResourceStrings.ye(1574693900);
        option5CheckBox.Size=new Size(105,19);
        option5CheckBox.TabIndex=8;
        option5CheckBox.Text=ResourceStrings.ye(1574693992);
        option5CheckBox.UseVisualStyleBackColor=true;
        // option4CheckBox
        option4CheckBox.AutoSize=true;
        option4CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option4CheckBox.Location=new Point(8,96);
        option4CheckBox.Name=ResourceStrings.ye(1574693977);
        option4CheckBox.Size=new Size(126,19);
        option4CheckBox.TabIndex=6;
        option4CheckBox.Text=ResourceStrings.ye(1574694321);
        option4CheckBox.UseVisualStyleBackColor=true;
        // option3CheckBox
        option3CheckBox.AutoSize=true;
        option3CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option3CheckBox.Location=new Point(8,72);
        option3CheckBox.Name=ResourceStrings.ye(1574694374);
        option3CheckBox.Size=new Size(105,19);
        option3CheckBox.TabIndex=4;
        option3CheckBox.Text=ResourceStrings.ye(1574694395);
        option3CheckBox.UseVisualStyleBackColor=true;
        // option2CheckBox
        option2CheckBox.AutoSize=true;
        option2CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option2CheckBox.Location=new Point(8,48);
        option2CheckBox.Name=ResourceStrings.ye(1574694183);
        option2CheckBox.Size=new Size(120,19);
        option2CheckBox.TabIndex=2;
        option2CheckBox.Text=ResourceStrings.ye(1574694202);
        option2CheckBox.UseVisualStyleBackColor=true;
        // option1CheckBox
        option1CheckBox.AutoSize=true;
        option1CheckBox.Font=new Font(ResourceStrings.ye(1574681766),9f);
        option1CheckBox.Location=new Point(8,24);
        option1CheckBox.Name=ResourceStrings.ye(1574694250);
        option1CheckBox.Size=new Size(117,19);
        option1CheckBox.TabIndex=0;
        option1CheckBox.Text=ResourceStrings.ye(1574694268);
        option1CheckBox.UseVisualStyleBackColor=true;
        // infoPanel
        infoPanel.BackColor=Color.Wheat;
        infoPanel.Controls.Add(infoNoteLabel);
        infoPanel.Controls.Add(infoTextLabel);
        infoPanel.Controls.Add(infoTitleLabel);
        infoPanel.Location=new Point(0,228);
        infoPanel.Name=ResourceStrings.ye(1574694231);
        infoPanel.Size=new Size(556,72);
        infoPanel.TabIndex=20;
        // infoNoteLabel
        infoNoteLabel.AutoSize=true;
        infoNoteLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Regular,GraphicsUnit.Point,238);
        infoNoteLabel.ForeColor=Color.DimGray;
        infoNoteLabel.Location=new Point(86,20);
        infoNoteLabel.Name=ResourceStrings.ye(1574688900);
        infoNoteLabel.Size=new Size(88,15);
        infoNoteLabel.TabIndex=17;
        infoNoteLabel.Text=ResourceStrings.ye(1574640791);
        // infoTextLabel
        infoTextLabel.Dock=DockStyle.Fill;
        infoTextLabel.Location=new Point(40,0);
        infoTextLabel.Name=ResourceStrings.ye(1574694566);
        infoTextLabel.Padding=new Padding(0,5,0,0);
        infoTextLabel.Size=new Size(516,72);
        infoTextLabel.TabIndex=0;
        infoTextLabel.Text=resources.GetString(ResourceStrings.ye(1574694577));
        // infoTitleLabel
        infoTitleLabel.AutoSize=true;
        infoTitleLabel.Dock=DockStyle.Left;
        infoTitleLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Bold);
        infoTitleLabel.ForeColor=Color.SteelBlue;
        infoTitleLabel.Location=new Point(0,0);
        infoTitleLabel.Name=ResourceStrings.ye(1574690503);
        infoTitleLabel.Padding=new Padding(3,5,0,0);
        infoTitleLabel.Size=new Size(40,20);
        infoTitleLabel.TabIndex=15;
        infoTitleLabel.Text=ResourceStrings.ye(1574676736);
        // option9CheckBox
        option9CheckBox.AutoSize=true;
        option9CheckBox.Location=new Point(20,310);
        option9CheckBox.Name=ResourceStrings.ye(1574640886);
        option9CheckBox.Size=new Size(335,19);
        option9CheckBox.TabIndex=21;
        option9CheckBox.Text=ResourceStrings.ye(1574640847);
        option9CheckBox.UseVisualStyleBackColor=true;
        // warningPanel
        warningPanel.BackColor=Color.Wheat;
        warningPanel.Controls.Add(warningTextLabel);
        warningPanel.Controls.Add(warningTitleLabel);
        warningPanel.Location=new Point(0,337);
        warningPanel.Name=ResourceStrings.ye(1574640704);
        warningPanel.Size=new Size(556,42);
        warningPanel.TabIndex=22;
        // warningTextLabel
        warningTextLabel.Dock=DockStyle.Fill;
        warningTextLabel.Location=new Point(40,0);
        warningTextLabel.Name=ResourceStrings.ye(1574640723);
        warningTextLabel.Padding=new Padding(0,5,0,0);
        warningTextLabel.Size=new Size(516,42);
        warningTextLabel.TabIndex=0;
        warningTextLabel.Text=ResourceStrings.ye(1574641058);
        // warningTitleLabel
        warningTitleLabel.AutoSize=true;
        warningTitleLabel.Dock=DockStyle.Left;
        warningTitleLabel.Font=new Font(ResourceStrings.ye(1574681766),9f,FontStyle.Bold);
        warningTitleLabel.ForeColor=Color.SteelBlue;
        warningTitleLabel.Location=new Point(0,0);
        warningTitleLabel.Name=ResourceStrings.ye(1574690181);
        warningTitleLabel.Padding=new Padding(3,5,0,0);
        warningTitleLabel.Size=new Size(40,20);
        warningTitleLabel.TabIndex=15;
        warningTitleLabel.Text=ResourceStrings.ye(1574676736);
        // confirmCheckBox
        confirmCheckBox.AutoSize=true;
        confirmCheckBox.Location=new Point(20,389);
        confirmCheckBox.Name=ResourceStrings.ye(1574641391);
        confirmCheckBox.Size=new Size(390,19);
        confirmCheckBox.TabIndex=23;
        confirmCheckBox.Text=ResourceStrings.ye(1574641346);
        confirmCheckBox.UseVisualStyleBackColor=true;
        // OptionsForm2
        AutoScaleDimensions=new SizeF(7f,15f);
        AutoScaleMode=AutoScaleMode.Font;
        ClientSize=new Size(556,420);
        Controls.Add(confirmCheckBox);
        Controls.Add(warningPanel);
        Controls.Add(option9CheckBox);
        Controls.Add(infoPanel);
        Controls.Add(optionsGroupBox);
        Controls.Add(headerPanel);
        Controls.Add(toolStrip);
        Font=new Font(ResourceStrings.ye(1574681766),9f);
        FormBorderStyle=FormBorderStyle.FixedSingle;
        Icon=(Icon)resources.GetObject(ResourceStrings.ye(1574675997));
        KeyPreview=true;
        MaximizeBox=false;
        MinimizeBox=false;
        Name=ResourceStrings.ye(1574641231);
        ShowInTaskbar=false;
        StartPosition=FormStartPosition.CenterParent;
        Text=ResourceStrings.ye(1574694638);
        Load+=new EventHandler(OptionsForm2_Load);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        headerPanel.ResumeLayout(false);
        headerPanel.PerformLayout();
        optionsGroupBox.ResumeLayout(false);
        optionsGroupBox.PerformLayout();
        infoPanel.ResumeLayout(false);
        infoPanel.PerformLayout();
        warningPanel.ResumeLayout(false);
        warningPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
