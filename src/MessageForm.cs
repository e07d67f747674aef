/*
 * Borderless, centered message window whose text can be updated while the caller keeps working,
 * with an optional link that sets the session's stop-request flag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

internal sealed class MessageForm : Form
{
    private IContainer components;
    private Panel contentPanel;
    private Label messageLabel;
    private LinkLabel actionLink;
    private AppContext session;
    public MessageForm(AppContext session)
    {
        InitializeComponent();
        SetSession(session);
    }

    public AppContext GetSession()
    {
        return session;
    }

    public void SetSession(AppContext value)
    {
        session = value;
    }

    public string GetMessage()
    {
        return messageLabel.Text;
    }

    public void SetMessage(string mostrar)
    {
        // DoEvents processes pending messages, so the new text paints before control returns to
        // the caller.
        messageLabel.Text = mostrar;
        System.Windows.Forms.Application.DoEvents();
    }

    public bool GetLinkVisible()
    {
        return actionLink.Visible;
    }

    public void SetLinkVisible(bool visible)
    {
        actionLink.Visible = visible;
    }

    private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Clicking only raises the flag; acting on it is left to whatever reads the session.
        GetSession().SetStopRequested(true);
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        // The designer hides the panel, so the content appears only once the form is shown.
        contentPanel.Visible = true;
        actionLink.Visible = GetLinkVisible();
        System.Windows.Forms.Application.DoEvents();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
        contentPanel = new System.Windows.Forms.Panel();
        actionLink = new System.Windows.Forms.LinkLabel();
        messageLabel = new System.Windows.Forms.Label();
        contentPanel.SuspendLayout();
        SuspendLayout();
        contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        contentPanel.Controls.Add(actionLink);
        contentPanel.Controls.Add(messageLabel);
        contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        contentPanel.Location = new System.Drawing.Point(0, 0);
        contentPanel.Name = ResourceStrings.ye(1574698891);
        contentPanel.Size = new System.Drawing.Size(379, 81);
        contentPanel.TabIndex = 0;
        contentPanel.Visible = false;
        actionLink.AutoSize = true;
        actionLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        actionLink.Location = new System.Drawing.Point(159, 54);
        actionLink.Name = ResourceStrings.ye(1574698901);
        actionLink.Size = new System.Drawing.Size(55, 15);
        actionLink.TabIndex = 1;
        actionLink.TabStop = true;
        actionLink.Text = ResourceStrings.ye(1574698981);
        actionLink.Visible = false;
        actionLink.LinkClicked += OnLinkClicked;
        messageLabel.Location = new System.Drawing.Point(3, 32);
        messageLabel.Name = ResourceStrings.ye(1574698944);
        messageLabel.Size = new System.Drawing.Size(370, 17);
        messageLabel.TabIndex = 0;
        messageLabel.Text = ResourceStrings.ye(1574668951);
        messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(379, 81);
        ControlBox = false;
        Controls.Add(contentPanel);
        Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.ye(1574675997))));
        Name = ResourceStrings.ye(1574698966);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = ResourceStrings.ye(1574698966);
        Shown += OnFormShown;
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        ResumeLayout(false);
    }
}
