/*
 * Shows a white portrait tile: a bordered picture stretched to 136 by 185 above a centered
 * caption, with the same click behaviour as the landscape tile. Clicking anywhere on it copies the
 * caption into the Tag of the grandparent form and closes that form. Plaatje and Tekst only write
 * into the child controls, and GekozenRapport keeps a value for callers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TorroNia
{
    public class UctrlVoorbeeldStaand : UserControl
    {
        private string gekozenRapport;
        private IContainer components;
        private PictureBox pctbVoorbeeld;
        private Label lblVoorbeeld;

        public Image Plaatje
        {
            set
            {
                pctbVoorbeeld.Image = value;
            }
        }

        public string Tekst
        {
            set
            {
                lblVoorbeeld.Text = value;
            }
        }

        public UctrlVoorbeeldStaand()
        {
            InitializeComponent();
        }

        public string GekozenRapport
        {
            get
            {
                return gekozenRapport;
            }
            set
            {
                gekozenRapport = value;
            }
        }

        private void Voorbeeld_Click(object sender, EventArgs e)
        {
            // Any other nesting depth means the grandparent is not the form, and then the click
            // does nothing.
            var frm = Parent.Parent as Form;
            if (frm == null) return;
            // The caption text, not GekozenRapport, is what leaves the form as the result.
            frm.Tag = lblVoorbeeld.Text;
            frm.Close();
        }

        private void UctrlVoorbeeld_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pctbVoorbeeld = new PictureBox();
            lblVoorbeeld = new Label();
            ((ISupportInitialize)pctbVoorbeeld).BeginInit();
            SuspendLayout();
            // 
            // pctbVoorbeeld
            // 
            pctbVoorbeeld.BorderStyle = BorderStyle.FixedSingle;
            pctbVoorbeeld.Location = new Point(35, 13);
            pctbVoorbeeld.Name = "pctbVoorbeeld";
            pctbVoorbeeld.Size = new Size(136, 185);
            pctbVoorbeeld.SizeMode = PictureBoxSizeMode.StretchImage;
            pctbVoorbeeld.TabIndex = 4;
            pctbVoorbeeld.TabStop = false;
            pctbVoorbeeld.Click += Voorbeeld_Click;
            // 
            // lblVoorbeeld
            // 
            lblVoorbeeld.Location = new Point(0, 201);
            lblVoorbeeld.Name = "lblVoorbeeld";
            lblVoorbeeld.Size = new Size(206, 22);
            lblVoorbeeld.TabIndex = 3;
            lblVoorbeeld.Text = "Voorbeeld";
            lblVoorbeeld.TextAlign = ContentAlignment.MiddleCenter;
            lblVoorbeeld.Click += Voorbeeld_Click;
            // 
            // UctrlVoorbeeldStaand
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(pctbVoorbeeld);
            Controls.Add(lblVoorbeeld);
            Name = "UctrlVoorbeeldStaand";
            Size = new Size(206, 223);
            Load += UctrlVoorbeeld_Load;
            Click += Voorbeeld_Click;
            ((ISupportInitialize)pctbVoorbeeld).EndInit();
            ResumeLayout(false);

        }
    }
}
