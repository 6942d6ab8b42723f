
namespace MelveNia
{
    partial class UctrlEliminatie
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

        private void InitializeComponent()
        {
            this.pnlKop = new CustomPanel();
            this.lblTitelBedragCredit = new System.Windows.Forms.Label();
            this.lblTitelBedragNaEliminatie = new System.Windows.Forms.Label();
            this.lblTitelBedragDebet = new System.Windows.Forms.Label();
            this.lblTitelBedragVoorEliminatie = new System.Windows.Forms.Label();
            this.lblRubriek = new System.Windows.Forms.Label();
            this.pnlVoet = new CustomPanel();
            this.lblToevoegen = new System.Windows.Forms.Label();
            this.pctbToevoegen = new System.Windows.Forms.PictureBox();
            this.txtTotaalbedragCredit = new System.Windows.Forms.TextBox();
            this.txtTotaalbedragDebet = new System.Windows.Forms.TextBox();
            this.lblTotaalEliminatie = new System.Windows.Forms.Label();
            this.pnlRij = new CustomPanel();
            this.cbRubriek = new ComboTreeBox();
            this.pctbVerwijderen = new System.Windows.Forms.PictureBox();
            this.lblSortering = new System.Windows.Forms.Label();
            this.txtSortering = new System.Windows.Forms.TextBox();
            this.lblOpmerking = new System.Windows.Forms.Label();
            this.txtOpmerking = new System.Windows.Forms.TextBox();
            this.txtBedragCredit = new System.Windows.Forms.TextBox();
            this.txtBedragNaEliminatie = new System.Windows.Forms.TextBox();
            this.txtBedragVoorEliminatie = new System.Windows.Forms.TextBox();
            this.txtBedragDebet = new System.Windows.Forms.TextBox();
            this.pnlKop.SuspendLayout();
            this.pnlVoet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).BeginInit();
            this.pnlRij.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlKop
            // 
            this.pnlKop.BackColor = System.Drawing.Color.White;
            this.pnlKop.BorderRadius = "";
            this.pnlKop.Controls.Add(this.lblTitelBedragCredit);
            this.pnlKop.Controls.Add(this.lblTitelBedragNaEliminatie);
            this.pnlKop.Controls.Add(this.lblTitelBedragDebet);
            this.pnlKop.Controls.Add(this.lblTitelBedragVoorEliminatie);
            this.pnlKop.Controls.Add(this.lblRubriek);
            this.pnlKop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKop.Location = new System.Drawing.Point(0, 0);
            this.pnlKop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKop.Name = "pnlKop";
            this.pnlKop.Size = new System.Drawing.Size(868, 40);
            this.pnlKop.TabIndex = 23;
            // 
            // lblTitelBedragCredit
            // 
            this.lblTitelBedragCredit.AutoSize = true;
            this.lblTitelBedragCredit.BackColor = System.Drawing.Color.White;
            this.lblTitelBedragCredit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelBedragCredit.ForeColor = System.Drawing.Color.Black;
            this.lblTitelBedragCredit.Location = new System.Drawing.Point(560, 14);
            this.lblTitelBedragCredit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitelBedragCredit.Name = "lblTitelBedragCredit";
            this.lblTitelBedragCredit.Size = new System.Drawing.Size(116, 14);
            this.lblTitelBedragCredit.TabIndex = 3;
            this.lblTitelBedragCredit.Tag = "Vast";
            this.lblTitelBedragCredit.Text = "Eliminatie Credit";
            // 
            // lblTitelBedragNaEliminatie
            // 
            this.lblTitelBedragNaEliminatie.AutoSize = true;
            this.lblTitelBedragNaEliminatie.BackColor = System.Drawing.Color.White;
            this.lblTitelBedragNaEliminatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelBedragNaEliminatie.ForeColor = System.Drawing.Color.Black;
            this.lblTitelBedragNaEliminatie.Location = new System.Drawing.Point(692, 14);
            this.lblTitelBedragNaEliminatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitelBedragNaEliminatie.Name = "lblTitelBedragNaEliminatie";
            this.lblTitelBedragNaEliminatie.Size = new System.Drawing.Size(94, 14);
            this.lblTitelBedragNaEliminatie.TabIndex = 4;
            this.lblTitelBedragNaEliminatie.Tag = "Vast";
            this.lblTitelBedragNaEliminatie.Text = "Na Eliminatie";
            // 
            // lblTitelBedragDebet
            // 
            this.lblTitelBedragDebet.AutoSize = true;
            this.lblTitelBedragDebet.BackColor = System.Drawing.Color.White;
            this.lblTitelBedragDebet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelBedragDebet.ForeColor = System.Drawing.Color.Black;
            this.lblTitelBedragDebet.Location = new System.Drawing.Point(428, 14);
            this.lblTitelBedragDebet.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitelBedragDebet.Name = "lblTitelBedragDebet";
            this.lblTitelBedragDebet.Size = new System.Drawing.Size(115, 14);
            this.lblTitelBedragDebet.TabIndex = 2;
            this.lblTitelBedragDebet.Tag = "Vast";
            this.lblTitelBedragDebet.Text = "Eliminatie Debet";
            // 
            // lblTitelBedragVoorEliminatie
            // 
            this.lblTitelBedragVoorEliminatie.AutoSize = true;
            this.lblTitelBedragVoorEliminatie.BackColor = System.Drawing.Color.White;
            this.lblTitelBedragVoorEliminatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelBedragVoorEliminatie.ForeColor = System.Drawing.Color.Black;
            this.lblTitelBedragVoorEliminatie.Location = new System.Drawing.Point(296, 14);
            this.lblTitelBedragVoorEliminatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitelBedragVoorEliminatie.Name = "lblTitelBedragVoorEliminatie";
            this.lblTitelBedragVoorEliminatie.Size = new System.Drawing.Size(115, 14);
            this.lblTitelBedragVoorEliminatie.TabIndex = 1;
            this.lblTitelBedragVoorEliminatie.Tag = "Vast";
            this.lblTitelBedragVoorEliminatie.Text = "Totaal bedrijven";
            // 
            // lblRubriek
            // 
            this.lblRubriek.AutoSize = true;
            this.lblRubriek.BackColor = System.Drawing.Color.White;
            this.lblRubriek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRubriek.ForeColor = System.Drawing.Color.Black;
            this.lblRubriek.Location = new System.Drawing.Point(5, 14);
            this.lblRubriek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRubriek.Name = "lblRubriek";
            this.lblRubriek.Size = new System.Drawing.Size(58, 14);
            this.lblRubriek.TabIndex = 0;
            this.lblRubriek.Tag = "Vast";
            this.lblRubriek.Text = "Rubriek";
            // 
            // pnlVoet
            // 
            this.pnlVoet.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlVoet.BorderRadius = "";
            this.pnlVoet.Controls.Add(this.lblToevoegen);
            this.pnlVoet.Controls.Add(this.pctbToevoegen);
            this.pnlVoet.Controls.Add(this.txtTotaalbedragCredit);
            this.pnlVoet.Controls.Add(this.txtTotaalbedragDebet);
            this.pnlVoet.Controls.Add(this.lblTotaalEliminatie);
            this.pnlVoet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVoet.Location = new System.Drawing.Point(0, 121);
            this.pnlVoet.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVoet.Name = "pnlVoet";
            this.pnlVoet.Size = new System.Drawing.Size(868, 40);
            this.pnlVoet.TabIndex = 21;
            // 
            // lblToevoegen
            // 
            this.lblToevoegen.AutoSize = true;
            this.lblToevoegen.BackColor = System.Drawing.Color.Gainsboro;
            this.lblToevoegen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToevoegen.ForeColor = System.Drawing.Color.Black;
            this.lblToevoegen.Location = new System.Drawing.Point(42, 13);
            this.lblToevoegen.Name = "lblToevoegen";
            this.lblToevoegen.Size = new System.Drawing.Size(79, 14);
            this.lblToevoegen.TabIndex = 62;
            this.lblToevoegen.Text = "Toevoegen";
            // 
            // pctbToevoegen
            // 
            this.pctbToevoegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbToevoegen.BackColor = System.Drawing.Color.Gainsboro;
            this.pctbToevoegen.Location = new System.Drawing.Point(8, 5);
            this.pctbToevoegen.Name = "pctbToevoegen";
            this.pctbToevoegen.Size = new System.Drawing.Size(147, 30);
            this.pctbToevoegen.TabIndex = 63;
            this.pctbToevoegen.TabStop = false;
            this.pctbToevoegen.Tag = "Overnemen";
            // 
            // txtTotaalbedragCredit
            // 
            this.txtTotaalbedragCredit.BackColor = System.Drawing.Color.White;
            this.txtTotaalbedragCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotaalbedragCredit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotaalbedragCredit.Location = new System.Drawing.Point(563, 10);
            this.txtTotaalbedragCredit.Margin = new System.Windows.Forms.Padding(2);
            this.txtTotaalbedragCredit.Name = "txtTotaalbedragCredit";
            this.txtTotaalbedragCredit.ReadOnly = true;
            this.txtTotaalbedragCredit.Size = new System.Drawing.Size(115, 22);
            this.txtTotaalbedragCredit.TabIndex = 15;
            this.txtTotaalbedragCredit.Tag = "Overnemen";
            this.txtTotaalbedragCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotaalbedragDebet
            // 
            this.txtTotaalbedragDebet.BackColor = System.Drawing.Color.White;
            this.txtTotaalbedragDebet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotaalbedragDebet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotaalbedragDebet.Location = new System.Drawing.Point(431, 10);
            this.txtTotaalbedragDebet.Margin = new System.Windows.Forms.Padding(2);
            this.txtTotaalbedragDebet.Name = "txtTotaalbedragDebet";
            this.txtTotaalbedragDebet.ReadOnly = true;
            this.txtTotaalbedragDebet.Size = new System.Drawing.Size(115, 22);
            this.txtTotaalbedragDebet.TabIndex = 14;
            this.txtTotaalbedragDebet.Tag = "Overnemen";
            this.txtTotaalbedragDebet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotaalEliminatie
            // 
            this.lblTotaalEliminatie.AutoSize = true;
            this.lblTotaalEliminatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotaalEliminatie.ForeColor = System.Drawing.Color.Black;
            this.lblTotaalEliminatie.Location = new System.Drawing.Point(207, 12);
            this.lblTotaalEliminatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotaalEliminatie.Name = "lblTotaalEliminatie";
            this.lblTotaalEliminatie.Size = new System.Drawing.Size(64, 14);
            this.lblTotaalEliminatie.TabIndex = 13;
            this.lblTotaalEliminatie.Tag = "Vast";
            this.lblTotaalEliminatie.Text = "lblTotaal";
            // 
            // pnlRij
            // 
            this.pnlRij.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRij.BorderRadius = "";
            this.pnlRij.Controls.Add(this.cbRubriek);
            this.pnlRij.Controls.Add(this.pctbVerwijderen);
            this.pnlRij.Controls.Add(this.lblSortering);
            this.pnlRij.Controls.Add(this.txtSortering);
            this.pnlRij.Controls.Add(this.lblOpmerking);
            this.pnlRij.Controls.Add(this.txtOpmerking);
            this.pnlRij.Controls.Add(this.txtBedragCredit);
            this.pnlRij.Controls.Add(this.txtBedragNaEliminatie);
            this.pnlRij.Controls.Add(this.txtBedragVoorEliminatie);
            this.pnlRij.Controls.Add(this.txtBedragDebet);
            this.pnlRij.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRij.Location = new System.Drawing.Point(0, 40);
            this.pnlRij.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRij.Name = "pnlRij";
            this.pnlRij.Size = new System.Drawing.Size(868, 81);
            this.pnlRij.TabIndex = 22;
            // 
            // cbRubriek
            // 
            this.cbRubriek.DroppedDown = false;
            this.cbRubriek.ExpandedImageIndex = 1;
            this.cbRubriek.ImageIndex = 1;
            this.cbRubriek.Location = new System.Drawing.Point(8, 8);
            this.cbRubriek.Name = "cbRubriek";
            this.cbRubriek.SelectedNode = null;
            this.cbRubriek.Size = new System.Drawing.Size(286, 22);
            this.cbRubriek.TabIndex = 0;
            this.cbRubriek.Tag = "Overnemen";
            this.cbRubriek.SelectedNodeChanged += new System.EventHandler(this.cbRubriek_SelectedNodeChanged);
            // 
            // pctbVerwijderen
            // 
            this.pctbVerwijderen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctbVerwijderen.ErrorImage = null;
            this.pctbVerwijderen.InitialImage = null;
            this.pctbVerwijderen.Location = new System.Drawing.Point(824, 8);
            this.pctbVerwijderen.Margin = new System.Windows.Forms.Padding(2);
            this.pctbVerwijderen.Name = "pctbVerwijderen";
            this.pctbVerwijderen.Size = new System.Drawing.Size(22, 22);
            this.pctbVerwijderen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctbVerwijderen.TabIndex = 29;
            this.pctbVerwijderen.TabStop = false;
            this.pctbVerwijderen.Tag = "Vast";
            this.pctbVerwijderen.Click += new System.EventHandler(this.Verwijderen_Click);
            this.pctbVerwijderen.Paint += new System.Windows.Forms.PaintEventHandler(this.Knop_Paint);
            // 
            // lblSortering
            // 
            this.lblSortering.AutoSize = true;
            this.lblSortering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSortering.Location = new System.Drawing.Point(299, 52);
            this.lblSortering.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSortering.MaximumSize = new System.Drawing.Size(313, 0);
            this.lblSortering.Name = "lblSortering";
            this.lblSortering.Size = new System.Drawing.Size(62, 14);
            this.lblSortering.TabIndex = 33;
            this.lblSortering.Tag = "Vast";
            this.lblSortering.Text = "Volgorde";
            // 
            // txtSortering
            // 
            this.txtSortering.Location = new System.Drawing.Point(369, 48);
            this.txtSortering.Name = "txtSortering";
            this.txtSortering.Size = new System.Drawing.Size(66, 22);
            this.txtSortering.TabIndex = 5;
            this.txtSortering.Tag = "Overnemen";
            this.txtSortering.TextChanged += new System.EventHandler(this.txtSortering_TextChanged);
            this.txtSortering.Leave += new System.EventHandler(this.txtSortering_Leave);
            // 
            // lblOpmerking
            // 
            this.lblOpmerking.AutoSize = true;
            this.lblOpmerking.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmerking.Location = new System.Drawing.Point(451, 52);
            this.lblOpmerking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOpmerking.MaximumSize = new System.Drawing.Size(313, 0);
            this.lblOpmerking.Name = "lblOpmerking";
            this.lblOpmerking.Size = new System.Drawing.Size(48, 14);
            this.lblOpmerking.TabIndex = 31;
            this.lblOpmerking.Tag = "Vast";
            this.lblOpmerking.Text = "Notitie";
            // 
            // txtOpmerking
            // 
            this.txtOpmerking.Location = new System.Drawing.Point(504, 48);
            this.txtOpmerking.Name = "txtOpmerking";
            this.txtOpmerking.Size = new System.Drawing.Size(306, 22);
            this.txtOpmerking.TabIndex = 6;
            this.txtOpmerking.Tag = "Overnemen";
            this.txtOpmerking.TextChanged += new System.EventHandler(this.txtOpmerking_TextChanged);
            this.txtOpmerking.Leave += new System.EventHandler(this.txtOpmerking_Leave);
            // 
            // txtBedragCredit
            // 
            this.txtBedragCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedragCredit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBedragCredit.Location = new System.Drawing.Point(563, 8);
            this.txtBedragCredit.Margin = new System.Windows.Forms.Padding(2);
            this.txtBedragCredit.Name = "txtBedragCredit";
            this.txtBedragCredit.Size = new System.Drawing.Size(115, 22);
            this.txtBedragCredit.TabIndex = 3;
            this.txtBedragCredit.Tag = "Overnemen";
            this.txtBedragCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBedragCredit.Click += new System.EventHandler(this.txtBedragCredit_Click);
            this.txtBedragCredit.TextChanged += new System.EventHandler(this.EliminatieCreditbedrag_TextChanged);
            this.txtBedragCredit.Enter += new System.EventHandler(this.txtBedragCredit_Enter);
            this.txtBedragCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Eliminatie_KeyPress);
            this.txtBedragCredit.Leave += new System.EventHandler(this.txtBedragCredit_Leave);
            // 
            // txtBedragNaEliminatie
            // 
            this.txtBedragNaEliminatie.BackColor = System.Drawing.Color.White;
            this.txtBedragNaEliminatie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedragNaEliminatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBedragNaEliminatie.Location = new System.Drawing.Point(695, 8);
            this.txtBedragNaEliminatie.Margin = new System.Windows.Forms.Padding(2);
            this.txtBedragNaEliminatie.Name = "txtBedragNaEliminatie";
            this.txtBedragNaEliminatie.ReadOnly = true;
            this.txtBedragNaEliminatie.Size = new System.Drawing.Size(115, 22);
            this.txtBedragNaEliminatie.TabIndex = 4;
            this.txtBedragNaEliminatie.TabStop = false;
            this.txtBedragNaEliminatie.Tag = "Overnemen";
            this.txtBedragNaEliminatie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBedragVoorEliminatie
            // 
            this.txtBedragVoorEliminatie.BackColor = System.Drawing.SystemColors.Window;
            this.txtBedragVoorEliminatie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedragVoorEliminatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBedragVoorEliminatie.ForeColor = System.Drawing.Color.Black;
            this.txtBedragVoorEliminatie.Location = new System.Drawing.Point(299, 8);
            this.txtBedragVoorEliminatie.Margin = new System.Windows.Forms.Padding(2);
            this.txtBedragVoorEliminatie.Name = "txtBedragVoorEliminatie";
            this.txtBedragVoorEliminatie.ReadOnly = true;
            this.txtBedragVoorEliminatie.Size = new System.Drawing.Size(115, 22);
            this.txtBedragVoorEliminatie.TabIndex = 1;
            this.txtBedragVoorEliminatie.TabStop = false;
            this.txtBedragVoorEliminatie.Tag = "Overnemen";
            this.txtBedragVoorEliminatie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBedragDebet
            // 
            this.txtBedragDebet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedragDebet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBedragDebet.Location = new System.Drawing.Point(431, 8);
            this.txtBedragDebet.Margin = new System.Windows.Forms.Padding(2);
            this.txtBedragDebet.Name = "txtBedragDebet";
            this.txtBedragDebet.Size = new System.Drawing.Size(115, 22);
            this.txtBedragDebet.TabIndex = 2;
            this.txtBedragDebet.Tag = "Overnemen";
            this.txtBedragDebet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBedragDebet.Click += new System.EventHandler(this.txtBedragDebet_Click);
            this.txtBedragDebet.TextChanged += new System.EventHandler(this.EliminatieDebetbedrag_TextChanged);
            this.txtBedragDebet.Enter += new System.EventHandler(this.txtBedragDebet_Enter);
            this.txtBedragDebet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Eliminatie_KeyPress);
            this.txtBedragDebet.Leave += new System.EventHandler(this.txtBedragDebet_Leave);
            // 
            // UctrlEliminatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlKop);
            this.Controls.Add(this.pnlVoet);
            this.Controls.Add(this.pnlRij);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlEliminatie";
            this.Size = new System.Drawing.Size(868, 178);
            this.pnlKop.ResumeLayout(false);
            this.pnlKop.PerformLayout();
            this.pnlVoet.ResumeLayout(false);
            this.pnlVoet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).EndInit();
            this.pnlRij.ResumeLayout(false);
            this.pnlRij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtTotaalbedragDebet;
        private System.Windows.Forms.Label lblTotaalEliminatie;
        private CustomPanel pnlVoet;
        private CustomPanel pnlRij;
        private System.Windows.Forms.TextBox txtBedragNaEliminatie;
        private System.Windows.Forms.TextBox txtBedragVoorEliminatie;
        private System.Windows.Forms.TextBox txtBedragDebet;
        private CustomPanel pnlKop;
        private System.Windows.Forms.Label lblTitelBedragNaEliminatie;
        private System.Windows.Forms.Label lblTitelBedragDebet;
        private System.Windows.Forms.Label lblTitelBedragVoorEliminatie;
        private System.Windows.Forms.Label lblRubriek;
        private System.Windows.Forms.TextBox txtBedragCredit;
        private System.Windows.Forms.Label lblTitelBedragCredit;
        private System.Windows.Forms.TextBox txtTotaalbedragCredit;
        private System.Windows.Forms.PictureBox pctbVerwijderen;
        private System.Windows.Forms.Label lblSortering;
        private System.Windows.Forms.TextBox txtSortering;
        private System.Windows.Forms.Label lblOpmerking;
        private System.Windows.Forms.TextBox txtOpmerking;
        private ComboTreeBox cbRubriek;
        private System.Windows.Forms.Label lblToevoegen;
        private System.Windows.Forms.PictureBox pctbToevoegen;
    }
}
