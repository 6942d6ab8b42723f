using System.Drawing;
namespace ObriZa.Forms
{
    public partial class FrmKing
    {
        /// <summary>
        /// Vereist voor Windows Form Designer-ondersteuning
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.CheckBox cbVoorlopig;
        private System.Windows.Forms.CheckBox cbDefinitief;
        private System.Windows.Forms.Label lblcbVoorlopig;
        private System.Windows.Forms.Label lblcbDefinitief;

        /// <summary>
        /// Gebruikte resources opruimen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Vereiste methode voor ontwerpondersteuning. De gehele inhoud van de methode
        /// kan niet gewijzigd worden in de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.cbVoorlopig = new System.Windows.Forms.CheckBox();
            this.cbDefinitief = new System.Windows.Forms.CheckBox();
            this.lblcbVoorlopig = new System.Windows.Forms.Label();
            this.lblcbDefinitief = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();

            // lblWachtwoordVerplicht
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(431, 34);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 172;
            this.lblWachtwoordVerplicht.Text = "*";
            // lblGebruikersnaamVerplicht
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(431, 6);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 171;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // lblWachtwoord
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 37);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 170;
            this.lblWachtwoord.Text = "Wachtwoord";
            // lblGebruikersnaam
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 9);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 169;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // pctbRefreshConnection
            this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // txtWachtwoord
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 34);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 164;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // txtGebruikersnaam
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 6);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 163;
            // cbVoorlopig
            this.cbVoorlopig.AutoSize = true;
            this.cbVoorlopig.Checked = true;
            this.cbVoorlopig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVoorlopig.Location = new System.Drawing.Point(228, 64);
            this.cbVoorlopig.Name = "cbVoorlopig";
            this.cbVoorlopig.Size = new System.Drawing.Size(15, 14);
            this.cbVoorlopig.TabIndex = 173;
            this.cbVoorlopig.UseVisualStyleBackColor = true;
            this.cbVoorlopig.CheckedChanged += new System.EventHandler(this.cbVoorlopig_CheckedChanged);
            // cbDefinitief
            this.cbDefinitief.AutoSize = true;
            this.cbDefinitief.Checked = true;
            this.cbDefinitief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDefinitief.Location = new System.Drawing.Point(228, 92);
            this.cbDefinitief.Name = "cbDefinitief";
            this.cbDefinitief.Size = new System.Drawing.Size(15, 14);
            this.cbDefinitief.TabIndex = 174;
            this.cbDefinitief.UseVisualStyleBackColor = true;
            this.cbDefinitief.CheckedChanged += new System.EventHandler(this.cbVoorlopig_CheckedChanged);
            // lblcbVoorlopig
            this.lblcbVoorlopig.AutoSize = true;
            this.lblcbVoorlopig.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcbVoorlopig.Location = new System.Drawing.Point(12, 65);
            this.lblcbVoorlopig.Name = "lblcbVoorlopig";
            this.lblcbVoorlopig.Size = new System.Drawing.Size(132, 14);
            this.lblcbVoorlopig.TabIndex = 175;
            this.lblcbVoorlopig.Text = "Gegevens voorlopig";
            // lblcbDefinitief
            this.lblcbDefinitief.AutoSize = true;
            this.lblcbDefinitief.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcbDefinitief.Location = new System.Drawing.Point(12, 93);
            this.lblcbDefinitief.Name = "lblcbDefinitief";
            this.lblcbDefinitief.Size = new System.Drawing.Size(128, 14);
            this.lblcbDefinitief.TabIndex = 176;
            this.lblcbDefinitief.Text = "Gegevens definitief";
            // FrmKing
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 114);
            this.Controls.Add(this.lblcbDefinitief);
            this.Controls.Add(this.lblcbVoorlopig);
            this.Controls.Add(this.cbDefinitief);
            this.Controls.Add(this.cbVoorlopig);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmKing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
