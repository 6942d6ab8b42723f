namespace MelveNia
{
  partial class UctrlJournalisering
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.pnlKop = new MelveNia.CustomPanel();
      this.lblTitelBedragCredit = new System.Windows.Forms.Label();
      this.lblTitelBedragNaJournalisering = new System.Windows.Forms.Label();
      this.lblTitelBedragDebet = new System.Windows.Forms.Label();
      this.lblTitelBedragVoorJournalisering = new System.Windows.Forms.Label();
      this.lblTitelNaamDatacontainer = new System.Windows.Forms.Label();
      this.pnlVoet = new MelveNia.CustomPanel();
      this.txtTotaalbedragCredit = new System.Windows.Forms.TextBox();
      this.txtTotaalbedragDebet = new System.Windows.Forms.TextBox();
      this.lblTotaalJournalisering = new System.Windows.Forms.Label();
      this.pnlRij = new MelveNia.CustomPanel();
      this.pctbVerwijderen = new System.Windows.Forms.PictureBox();
      this.lblSortering = new System.Windows.Forms.Label();
      this.txtSortering = new System.Windows.Forms.TextBox();
      this.lblOpmerking = new System.Windows.Forms.Label();
      this.txtOpmerking = new System.Windows.Forms.TextBox();
      this.txtBedragCredit = new System.Windows.Forms.TextBox();
      this.lblNaamDatacontainer = new System.Windows.Forms.Label();
      this.txtBedragNaJournalisering = new System.Windows.Forms.TextBox();
      this.txtBedragVoorJournalisering = new System.Windows.Forms.TextBox();
      this.txtBedragDebet = new System.Windows.Forms.TextBox();
      this.pnlKop.SuspendLayout();
      this.pnlVoet.SuspendLayout();
      this.pnlRij.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlKop
      // 
      this.pnlKop.BackColor = System.Drawing.Color.White;
      this.pnlKop.BorderRadius = "";
      this.pnlKop.Controls.Add(this.lblTitelBedragCredit);
      this.pnlKop.Controls.Add(this.lblTitelBedragNaJournalisering);
      this.pnlKop.Controls.Add(this.lblTitelBedragDebet);
      this.pnlKop.Controls.Add(this.lblTitelBedragVoorJournalisering);
      this.pnlKop.Controls.Add(this.lblTitelNaamDatacontainer);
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
      this.lblTitelBedragCredit.Size = new System.Drawing.Size(48, 14);
      this.lblTitelBedragCredit.TabIndex = 3;
      this.lblTitelBedragCredit.Tag = "Vast";
      this.lblTitelBedragCredit.Text = "label1";
      // 
      // lblTitelBedragNaJournalisering
      // 
      this.lblTitelBedragNaJournalisering.AutoSize = true;
      this.lblTitelBedragNaJournalisering.BackColor = System.Drawing.Color.White;
      this.lblTitelBedragNaJournalisering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitelBedragNaJournalisering.ForeColor = System.Drawing.Color.Black;
      this.lblTitelBedragNaJournalisering.Location = new System.Drawing.Point(692, 14);
      this.lblTitelBedragNaJournalisering.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTitelBedragNaJournalisering.Name = "lblTitelBedragNaJournalisering";
      this.lblTitelBedragNaJournalisering.Size = new System.Drawing.Size(48, 14);
      this.lblTitelBedragNaJournalisering.TabIndex = 4;
      this.lblTitelBedragNaJournalisering.Tag = "Vast";
      this.lblTitelBedragNaJournalisering.Text = "label2";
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
      this.lblTitelBedragDebet.Size = new System.Drawing.Size(48, 14);
      this.lblTitelBedragDebet.TabIndex = 2;
      this.lblTitelBedragDebet.Tag = "Vast";
      this.lblTitelBedragDebet.Text = "label1";
      // 
      // lblTitelBedragVoorJournalisering
      // 
      this.lblTitelBedragVoorJournalisering.AutoSize = true;
      this.lblTitelBedragVoorJournalisering.BackColor = System.Drawing.Color.White;
      this.lblTitelBedragVoorJournalisering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitelBedragVoorJournalisering.ForeColor = System.Drawing.Color.Black;
      this.lblTitelBedragVoorJournalisering.Location = new System.Drawing.Point(296, 14);
      this.lblTitelBedragVoorJournalisering.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTitelBedragVoorJournalisering.Name = "lblTitelBedragVoorJournalisering";
      this.lblTitelBedragVoorJournalisering.Size = new System.Drawing.Size(48, 14);
      this.lblTitelBedragVoorJournalisering.TabIndex = 1;
      this.lblTitelBedragVoorJournalisering.Tag = "Vast";
      this.lblTitelBedragVoorJournalisering.Text = "label1";
      // 
      // lblTitelNaamDatacontainer
      // 
      this.lblTitelNaamDatacontainer.AutoSize = true;
      this.lblTitelNaamDatacontainer.BackColor = System.Drawing.Color.White;
      this.lblTitelNaamDatacontainer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitelNaamDatacontainer.ForeColor = System.Drawing.Color.Black;
      this.lblTitelNaamDatacontainer.Location = new System.Drawing.Point(5, 14);
      this.lblTitelNaamDatacontainer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTitelNaamDatacontainer.Name = "lblTitelNaamDatacontainer";
      this.lblTitelNaamDatacontainer.Size = new System.Drawing.Size(48, 14);
      this.lblTitelNaamDatacontainer.TabIndex = 0;
      this.lblTitelNaamDatacontainer.Tag = "Vast";
      this.lblTitelNaamDatacontainer.Text = "label1";
      // 
      // pnlVoet
      // 
      this.pnlVoet.BackColor = System.Drawing.Color.Gainsboro;
      this.pnlVoet.BorderRadius = "";
      this.pnlVoet.Controls.Add(this.txtTotaalbedragCredit);
      this.pnlVoet.Controls.Add(this.txtTotaalbedragDebet);
      this.pnlVoet.Controls.Add(this.lblTotaalJournalisering);
      this.pnlVoet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlVoet.Location = new System.Drawing.Point(0, 121);
      this.pnlVoet.Margin = new System.Windows.Forms.Padding(0);
      this.pnlVoet.Name = "pnlVoet";
      this.pnlVoet.Size = new System.Drawing.Size(868, 40);
      this.pnlVoet.TabIndex = 21;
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
      // lblTotaalJournalisering
      // 
      this.lblTotaalJournalisering.AutoSize = true;
      this.lblTotaalJournalisering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTotaalJournalisering.ForeColor = System.Drawing.Color.Black;
      this.lblTotaalJournalisering.Location = new System.Drawing.Point(207, 12);
      this.lblTotaalJournalisering.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTotaalJournalisering.Name = "lblTotaalJournalisering";
      this.lblTotaalJournalisering.Size = new System.Drawing.Size(64, 14);
      this.lblTotaalJournalisering.TabIndex = 13;
      this.lblTotaalJournalisering.Tag = "Vast";
      this.lblTotaalJournalisering.Text = "lblTotaal";
      // 
      // pnlRij
      // 
      this.pnlRij.BackColor = System.Drawing.Color.WhiteSmoke;
      this.pnlRij.BorderRadius = "";
      this.pnlRij.Controls.Add(this.pctbVerwijderen);
      this.pnlRij.Controls.Add(this.lblSortering);
      this.pnlRij.Controls.Add(this.txtSortering);
      this.pnlRij.Controls.Add(this.lblOpmerking);
      this.pnlRij.Controls.Add(this.txtOpmerking);
      this.pnlRij.Controls.Add(this.txtBedragCredit);
      this.pnlRij.Controls.Add(this.lblNaamDatacontainer);
      this.pnlRij.Controls.Add(this.txtBedragNaJournalisering);
      this.pnlRij.Controls.Add(this.txtBedragVoorJournalisering);
      this.pnlRij.Controls.Add(this.txtBedragDebet);
      this.pnlRij.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlRij.Location = new System.Drawing.Point(0, 40);
      this.pnlRij.Margin = new System.Windows.Forms.Padding(0);
      this.pnlRij.Name = "pnlRij";
      this.pnlRij.Size = new System.Drawing.Size(868, 81);
      this.pnlRij.TabIndex = 22;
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
      this.txtSortering.TabIndex = 2;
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
      this.txtOpmerking.TabIndex = 3;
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
      this.txtBedragCredit.TabIndex = 1;
      this.txtBedragCredit.Tag = "Overnemen";
      this.txtBedragCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtBedragCredit.Click += new System.EventHandler(this.txtBedragCredit_Click);
      this.txtBedragCredit.TextChanged += new System.EventHandler(this.JournaliseringCreditbedrag_TextChanged);
      this.txtBedragCredit.Enter += new System.EventHandler(this.txtBedragCredit_Enter);
      this.txtBedragCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Journalisering_KeyPress);
      this.txtBedragCredit.Leave += new System.EventHandler(this.txtBedragCredit_Leave);
      // 
      // lblNaamDatacontainer
      // 
      this.lblNaamDatacontainer.AutoSize = true;
      this.lblNaamDatacontainer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNaamDatacontainer.Location = new System.Drawing.Point(5, 12);
      this.lblNaamDatacontainer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblNaamDatacontainer.MaximumSize = new System.Drawing.Size(286, 0);
      this.lblNaamDatacontainer.Name = "lblNaamDatacontainer";
      this.lblNaamDatacontainer.Size = new System.Drawing.Size(136, 14);
      this.lblNaamDatacontainer.TabIndex = 5;
      this.lblNaamDatacontainer.Tag = "Vast";
      this.lblNaamDatacontainer.Text = "Naam Datacontainer";
      // 
      // txtBedragNaJournalisering
      // 
      this.txtBedragNaJournalisering.BackColor = System.Drawing.Color.White;
      this.txtBedragNaJournalisering.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtBedragNaJournalisering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtBedragNaJournalisering.Location = new System.Drawing.Point(695, 8);
      this.txtBedragNaJournalisering.Margin = new System.Windows.Forms.Padding(2);
      this.txtBedragNaJournalisering.Name = "txtBedragNaJournalisering";
      this.txtBedragNaJournalisering.ReadOnly = true;
      this.txtBedragNaJournalisering.Size = new System.Drawing.Size(115, 22);
      this.txtBedragNaJournalisering.TabIndex = 11;
      this.txtBedragNaJournalisering.TabStop = false;
      this.txtBedragNaJournalisering.Tag = "Overnemen";
      this.txtBedragNaJournalisering.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtBedragVoorJournalisering
      // 
      this.txtBedragVoorJournalisering.BackColor = System.Drawing.Color.White;
      this.txtBedragVoorJournalisering.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtBedragVoorJournalisering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtBedragVoorJournalisering.ForeColor = System.Drawing.Color.Black;
      this.txtBedragVoorJournalisering.Location = new System.Drawing.Point(299, 8);
      this.txtBedragVoorJournalisering.Margin = new System.Windows.Forms.Padding(2);
      this.txtBedragVoorJournalisering.Name = "txtBedragVoorJournalisering";
      this.txtBedragVoorJournalisering.ReadOnly = true;
      this.txtBedragVoorJournalisering.Size = new System.Drawing.Size(115, 22);
      this.txtBedragVoorJournalisering.TabIndex = 6;
      this.txtBedragVoorJournalisering.TabStop = false;
      this.txtBedragVoorJournalisering.Tag = "Overnemen";
      this.txtBedragVoorJournalisering.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtBedragDebet
      // 
      this.txtBedragDebet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtBedragDebet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtBedragDebet.Location = new System.Drawing.Point(431, 8);
      this.txtBedragDebet.Margin = new System.Windows.Forms.Padding(2);
      this.txtBedragDebet.Name = "txtBedragDebet";
      this.txtBedragDebet.Size = new System.Drawing.Size(115, 22);
      this.txtBedragDebet.TabIndex = 0;
      this.txtBedragDebet.Tag = "Overnemen";
      this.txtBedragDebet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtBedragDebet.Click += new System.EventHandler(this.txtBedragDebet_Click);
      this.txtBedragDebet.TextChanged += new System.EventHandler(this.JournaliseringDebetbedrag_TextChanged);
      this.txtBedragDebet.Enter += new System.EventHandler(this.txtBedragDebet_Enter);
      this.txtBedragDebet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Journalisering_KeyPress);
      this.txtBedragDebet.Leave += new System.EventHandler(this.txtBedragDebet_Leave);
      // 
      // UctrlJournalisering
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.pnlKop);
      this.Controls.Add(this.pnlVoet);
      this.Controls.Add(this.pnlRij);
      this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "UctrlJournalisering";
      this.Size = new System.Drawing.Size(868, 178);
      this.pnlKop.ResumeLayout(false);
      this.pnlKop.PerformLayout();
      this.pnlVoet.ResumeLayout(false);
      this.pnlVoet.PerformLayout();
      this.pnlRij.ResumeLayout(false);
      this.pnlRij.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TextBox txtTotaalbedragDebet;
    private System.Windows.Forms.Label lblTotaalJournalisering;
    private CustomPanel pnlVoet;
    private CustomPanel pnlRij;
    private System.Windows.Forms.TextBox txtBedragNaJournalisering;
    private System.Windows.Forms.TextBox txtBedragVoorJournalisering;
    private System.Windows.Forms.TextBox txtBedragDebet;
    private CustomPanel pnlKop;
    private System.Windows.Forms.Label lblTitelBedragNaJournalisering;
    private System.Windows.Forms.Label lblTitelBedragDebet;
    private System.Windows.Forms.Label lblTitelBedragVoorJournalisering;
    private System.Windows.Forms.Label lblTitelNaamDatacontainer;
    private System.Windows.Forms.Label lblNaamDatacontainer;
    private System.Windows.Forms.TextBox txtBedragCredit;
    private System.Windows.Forms.Label lblTitelBedragCredit;
    private System.Windows.Forms.TextBox txtTotaalbedragCredit;
    private System.Windows.Forms.PictureBox pctbVerwijderen;
    private System.Windows.Forms.Label lblSortering;
    private System.Windows.Forms.TextBox txtSortering;
    private System.Windows.Forms.Label lblOpmerking;
    private System.Windows.Forms.TextBox txtOpmerking;
  }
}
