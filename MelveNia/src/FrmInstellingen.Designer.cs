using System.ComponentModel;
using System.Windows.Forms;
using CodersLab.Windows.Controls;
using Noogen.Validation;
using MelveVik;
using MireRen;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Linq;
using System.IO;
using System;
using DalviVan.BC;
using TorroNia;
using ObriZa;
using BelvaRix;
using ValbeVel;
using System.Drawing;
using System.Xml.Serialization;

namespace MelveNia
{
	public partial class FrmInstellingen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstellingen));
			Noogen.Validation.ValidationRule vrGebruikersnaam = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule vrTaal = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule vrPoort = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule vrProxyServer = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule vrWachtwoord = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule vrHomeDirLanlerix = new Noogen.Validation.ValidationRule();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pnlKader = new CustomPanel();
			this.pnlInstellingen = new System.Windows.Forms.Panel();
			this.lblcbAndereGebruiker = new System.Windows.Forms.Label();
			this.lblTaal = new System.Windows.Forms.Label();
			this.chkbToonReleasenotes = new System.Windows.Forms.CheckBox();
			this.lblcbGebruikProxy = new System.Windows.Forms.Label();
			this.lblAdministratieTegenrekeningen = new System.Windows.Forms.Label();
			this.lblKoppelingen = new System.Windows.Forms.Label();
			this.lblSysteembeheer = new System.Windows.Forms.Label();
			this.lblAdministraties = new System.Windows.Forms.Label();
			this.lblLicentie = new System.Windows.Forms.Label();
			this.cbModules = new System.Windows.Forms.ComboBox();
			this.pctbSynchroniserenTaalbestanden = new System.Windows.Forms.Button();
			this.cmbAdministratieTegenrekeningen = new System.Windows.Forms.ComboBox();
			this.lblGebruikersnaam = new System.Windows.Forms.Label();
			this.pctbKoppelingen = new System.Windows.Forms.PictureBox();
			this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
			this.lblGeenConnectie = new System.Windows.Forms.Label();
			this.pctbBulkAdministraties = new System.Windows.Forms.Button();
			this.lblTaalVerplicht = new System.Windows.Forms.Label();
			this.cmbTaal = new System.Windows.Forms.ComboBox();
			this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
			this.btnOpmaakBestandsnaam = new System.Windows.Forms.Button();
			this.btnUNC = new System.Windows.Forms.Button();
			this.lblSynchroniserenStartdirectory = new System.Windows.Forms.Label();
			this.lblProxyServer = new System.Windows.Forms.Label();
			this.cbGebruikProxy = new System.Windows.Forms.CheckBox();
			this.btnVolledigPadVanBedrijfsgebondenBestanden = new System.Windows.Forms.Button();
			this.txtBestandsnaamMetOpmaak = new System.Windows.Forms.TextBox();
			this.lblWachtwoord = new System.Windows.Forms.Label();
			this.lblVerplichtVeld = new System.Windows.Forms.Label();
			this.pctbSysteembeheer = new System.Windows.Forms.PictureBox();
			this.lblModules = new System.Windows.Forms.Label();
			this.txtPoort = new System.Windows.Forms.TextBox();
			this.lblDeactiveren = new System.Windows.Forms.Label();
			this.chkbUpdatesControle = new System.Windows.Forms.CheckBox();
			this.cbAndereGebruiker = new System.Windows.Forms.CheckBox();
			this.lblLicentieOmschrijving = new System.Windows.Forms.Label();
			this.chkbSynchroniserenStartdirectory = new System.Windows.Forms.CheckBox();
			this.lblWoningstichting = new System.Windows.Forms.Label();
			this.txtProxyServer = new System.Windows.Forms.TextBox();
			this.lblAdministratielicentie = new System.Windows.Forms.Label();
			this.lblHomeDirLanlerix = new System.Windows.Forms.Label();
			this.lblBestandsnaamMetOpmaak = new System.Windows.Forms.Label();
			this.txtWachtwoord = new System.Windows.Forms.TextBox();
			this.txtHomeDirLanlerix = new System.Windows.Forms.TextBox();
			this.lblOpslaan = new System.Windows.Forms.Label();
			this.lblToonReleasenotes = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblControleerUpdates = new System.Windows.Forms.Label();
			this.cbVersies = new System.Windows.Forms.ComboBox();
			this.pctbDeactiveren = new System.Windows.Forms.PictureBox();
			this.pctbOpslaan = new System.Windows.Forms.PictureBox();
			this.pctbWoningstichting = new System.Windows.Forms.PictureBox();
			this.pnlKader.SuspendLayout();
			this.pnlInstellingen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbSysteembeheer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbDeactiveren)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbWoningstichting)).BeginInit();
			this.SuspendLayout();
			// 
			// validationProvider
			// 
			this.validationProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			// 
			// toolTips
			// 
			this.toolTips.IsBalloon = true;
			this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog";
			// 
			// pnlKader
			// 
			this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlKader.BackColor = System.Drawing.Color.White;
			this.pnlKader.BorderRadius = "";
			this.pnlKader.Controls.Add(this.pnlInstellingen);
			this.pnlKader.Location = new System.Drawing.Point(13, 13);
			this.pnlKader.Name = "pnlKader";
			this.pnlKader.Size = new System.Drawing.Size(907, 586);
			this.pnlKader.TabIndex = 71;
			this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
			// 
			// pnlInstellingen
			// 
			this.pnlInstellingen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlInstellingen.Controls.Add(this.lblcbAndereGebruiker);
			this.pnlInstellingen.Controls.Add(this.lblTaal);
			this.pnlInstellingen.Controls.Add(this.chkbToonReleasenotes);
			this.pnlInstellingen.Controls.Add(this.lblcbGebruikProxy);
			this.pnlInstellingen.Controls.Add(this.lblAdministratieTegenrekeningen);
			this.pnlInstellingen.Controls.Add(this.lblKoppelingen);
			this.pnlInstellingen.Controls.Add(this.lblSysteembeheer);
			this.pnlInstellingen.Controls.Add(this.lblAdministraties);
			this.pnlInstellingen.Controls.Add(this.lblLicentie);
			this.pnlInstellingen.Controls.Add(this.cbModules);
			this.pnlInstellingen.Controls.Add(this.pctbSynchroniserenTaalbestanden);
			this.pnlInstellingen.Controls.Add(this.cmbAdministratieTegenrekeningen);
			this.pnlInstellingen.Controls.Add(this.lblGebruikersnaam);
			this.pnlInstellingen.Controls.Add(this.pctbKoppelingen);
			this.pnlInstellingen.Controls.Add(this.txtGebruikersnaam);
			this.pnlInstellingen.Controls.Add(this.lblGeenConnectie);
			this.pnlInstellingen.Controls.Add(this.pctbBulkAdministraties);
			this.pnlInstellingen.Controls.Add(this.lblTaalVerplicht);
			this.pnlInstellingen.Controls.Add(this.cmbTaal);
			this.pnlInstellingen.Controls.Add(this.lblHomeDirLanlerixVerplicht);
			this.pnlInstellingen.Controls.Add(this.btnOpmaakBestandsnaam);
			this.pnlInstellingen.Controls.Add(this.btnUNC);
			this.pnlInstellingen.Controls.Add(this.lblSynchroniserenStartdirectory);
			this.pnlInstellingen.Controls.Add(this.lblProxyServer);
			this.pnlInstellingen.Controls.Add(this.cbGebruikProxy);
			this.pnlInstellingen.Controls.Add(this.btnVolledigPadVanBedrijfsgebondenBestanden);
			this.pnlInstellingen.Controls.Add(this.txtBestandsnaamMetOpmaak);
			this.pnlInstellingen.Controls.Add(this.lblWachtwoord);
			this.pnlInstellingen.Controls.Add(this.lblVerplichtVeld);
			this.pnlInstellingen.Controls.Add(this.pctbSysteembeheer);
			this.pnlInstellingen.Controls.Add(this.lblModules);
			this.pnlInstellingen.Controls.Add(this.txtPoort);
			this.pnlInstellingen.Controls.Add(this.lblDeactiveren);
			this.pnlInstellingen.Controls.Add(this.chkbUpdatesControle);
			this.pnlInstellingen.Controls.Add(this.cbAndereGebruiker);
			this.pnlInstellingen.Controls.Add(this.lblLicentieOmschrijving);
			this.pnlInstellingen.Controls.Add(this.chkbSynchroniserenStartdirectory);
			this.pnlInstellingen.Controls.Add(this.lblWoningstichting);
			this.pnlInstellingen.Controls.Add(this.txtProxyServer);
			this.pnlInstellingen.Controls.Add(this.lblAdministratielicentie);
			this.pnlInstellingen.Controls.Add(this.lblHomeDirLanlerix);
			this.pnlInstellingen.Controls.Add(this.lblBestandsnaamMetOpmaak);
			this.pnlInstellingen.Controls.Add(this.txtWachtwoord);
			this.pnlInstellingen.Controls.Add(this.txtHomeDirLanlerix);
			this.pnlInstellingen.Controls.Add(this.lblOpslaan);
			this.pnlInstellingen.Controls.Add(this.lblToonReleasenotes);
			this.pnlInstellingen.Controls.Add(this.lblPort);
			this.pnlInstellingen.Controls.Add(this.lblControleerUpdates);
			this.pnlInstellingen.Controls.Add(this.cbVersies);
			this.pnlInstellingen.Controls.Add(this.pctbDeactiveren);
			this.pnlInstellingen.Controls.Add(this.pctbOpslaan);
			this.pnlInstellingen.Controls.Add(this.pctbWoningstichting);
			this.pnlInstellingen.Location = new System.Drawing.Point(0, 8);
			this.pnlInstellingen.Name = "pnlInstellingen";
			this.pnlInstellingen.Size = new System.Drawing.Size(907, 570);
			this.pnlInstellingen.TabIndex = 0;
			this.pnlInstellingen.Visible = false;
			// 
			// lblcbAndereGebruiker
			// 
			this.lblcbAndereGebruiker.AutoSize = true;
			this.lblcbAndereGebruiker.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcbAndereGebruiker.Location = new System.Drawing.Point(21, 321);
			this.lblcbAndereGebruiker.Name = "lblcbAndereGebruiker";
			this.lblcbAndereGebruiker.Size = new System.Drawing.Size(149, 14);
			this.lblcbAndereGebruiker.TabIndex = 77;
			this.lblcbAndereGebruiker.Tag = "ADMINS";
			this.lblcbAndereGebruiker.Text = "Proxyserver gebruiken";
			// 
			// lblTaal
			// 
			this.lblTaal.AutoSize = true;
			this.lblTaal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTaal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTaal.Location = new System.Drawing.Point(21, 12);
			this.lblTaal.Name = "lblTaal";
			this.lblTaal.Size = new System.Drawing.Size(32, 14);
			this.lblTaal.TabIndex = 0;
			this.lblTaal.Text = "Taal";
			// 
			// chkbToonReleasenotes
			// 
			this.chkbToonReleasenotes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkbToonReleasenotes.Location = new System.Drawing.Point(244, 136);
			this.chkbToonReleasenotes.Name = "chkbToonReleasenotes";
			this.chkbToonReleasenotes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkbToonReleasenotes.Size = new System.Drawing.Size(15, 14);
			this.chkbToonReleasenotes.TabIndex = 6;
			this.chkbToonReleasenotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkbToonReleasenotes.UseVisualStyleBackColor = true;
			// 
			// lblcbGebruikProxy
			// 
			this.lblcbGebruikProxy.AutoSize = true;
			this.lblcbGebruikProxy.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcbGebruikProxy.Location = new System.Drawing.Point(21, 260);
			this.lblcbGebruikProxy.Name = "lblcbGebruikProxy";
			this.lblcbGebruikProxy.Size = new System.Drawing.Size(149, 14);
			this.lblcbGebruikProxy.TabIndex = 76;
			this.lblcbGebruikProxy.Tag = "ADMINS";
			this.lblcbGebruikProxy.Text = "Proxyserver gebruiken";
			// 
			// lblAdministratieTegenrekeningen
			// 
			this.lblAdministratieTegenrekeningen.AutoSize = true;
			this.lblAdministratieTegenrekeningen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdministratieTegenrekeningen.Location = new System.Drawing.Point(20, 446);
			this.lblAdministratieTegenrekeningen.Name = "lblAdministratieTegenrekeningen";
			this.lblAdministratieTegenrekeningen.Size = new System.Drawing.Size(209, 14);
			this.lblAdministratieTegenrekeningen.TabIndex = 68;
			this.lblAdministratieTegenrekeningen.Text = "Centrale administratie saldering";
			// 
			// lblKoppelingen
			// 
			this.lblKoppelingen.AutoSize = true;
			this.lblKoppelingen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKoppelingen.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblKoppelingen.Location = new System.Drawing.Point(565, 381);
			this.lblKoppelingen.Name = "lblKoppelingen";
			this.lblKoppelingen.Size = new System.Drawing.Size(88, 14);
			this.lblKoppelingen.TabIndex = 66;
			this.lblKoppelingen.Text = "Koppelingen";
			// 
			// lblSysteembeheer
			// 
			this.lblSysteembeheer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSysteembeheer.AutoSize = true;
			this.lblSysteembeheer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSysteembeheer.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblSysteembeheer.Location = new System.Drawing.Point(459, 545);
			this.lblSysteembeheer.Name = "lblSysteembeheer";
			this.lblSysteembeheer.Size = new System.Drawing.Size(110, 14);
			this.lblSysteembeheer.TabIndex = 1;
			this.lblSysteembeheer.Text = "Systeembeheer";
			// 
			// lblAdministraties
			// 
			this.lblAdministraties.AutoSize = true;
			this.lblAdministraties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdministraties.Location = new System.Drawing.Point(21, 229);
			this.lblAdministraties.Name = "lblAdministraties";
			this.lblAdministraties.Size = new System.Drawing.Size(96, 14);
			this.lblAdministraties.TabIndex = 11;
			this.lblAdministraties.Tag = "ADMINS";
			this.lblAdministraties.Text = "Administraties";
			// 
			// lblLicentie
			// 
			this.lblLicentie.AutoSize = true;
			this.lblLicentie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLicentie.Location = new System.Drawing.Point(20, 167);
			this.lblLicentie.Name = "lblLicentie";
			this.lblLicentie.Size = new System.Drawing.Size(55, 14);
			this.lblLicentie.TabIndex = 16;
			this.lblLicentie.Tag = "";
			this.lblLicentie.Text = "Licentie";
			// 
			// cbModules
			// 
			this.cbModules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbModules.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbModules.FormattingEnabled = true;
			this.cbModules.Location = new System.Drawing.Point(244, 195);
			this.cbModules.Margin = new System.Windows.Forms.Padding(2);
			this.cbModules.Name = "cbModules";
			this.cbModules.Size = new System.Drawing.Size(304, 22);
			this.cbModules.TabIndex = 9;
			// 
			// pctbSynchroniserenTaalbestanden
			// 
			this.pctbSynchroniserenTaalbestanden.Location = new System.Drawing.Point(531, 107);
			this.pctbSynchroniserenTaalbestanden.Name = "pctbSynchroniserenTaalbestanden";
			this.pctbSynchroniserenTaalbestanden.Size = new System.Drawing.Size(150, 25);
			this.pctbSynchroniserenTaalbestanden.TabIndex = 69;
			this.pctbSynchroniserenTaalbestanden.Text = "Synchr. Taalbest.";
			this.pctbSynchroniserenTaalbestanden.UseVisualStyleBackColor = true;
			this.pctbSynchroniserenTaalbestanden.Visible = false;
			this.pctbSynchroniserenTaalbestanden.Click += new System.EventHandler(this.pctbSynchroniserenTaalbestanden_Click);
			// 
			// cmbAdministratieTegenrekeningen
			// 
			this.cmbAdministratieTegenrekeningen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAdministratieTegenrekeningen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbAdministratieTegenrekeningen.FormattingEnabled = true;
			this.cmbAdministratieTegenrekeningen.Location = new System.Drawing.Point(244, 443);
			this.cmbAdministratieTegenrekeningen.Margin = new System.Windows.Forms.Padding(2);
			this.cmbAdministratieTegenrekeningen.Name = "cmbAdministratieTegenrekeningen";
			this.cmbAdministratieTegenrekeningen.Size = new System.Drawing.Size(437, 22);
			this.cmbAdministratieTegenrekeningen.TabIndex = 17;
			// 
			// lblGebruikersnaam
			// 
			this.lblGebruikersnaam.AutoSize = true;
			this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGebruikersnaam.Location = new System.Drawing.Point(21, 353);
			this.lblGebruikersnaam.Name = "lblGebruikersnaam";
			this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
			this.lblGebruikersnaam.TabIndex = 6;
			this.lblGebruikersnaam.Text = "Gebruikersnaam";
			// 
			// pctbKoppelingen
			// 
			this.pctbKoppelingen.Location = new System.Drawing.Point(534, 373);
			this.pctbKoppelingen.Name = "pctbKoppelingen";
			this.pctbKoppelingen.Size = new System.Drawing.Size(147, 30);
			this.pctbKoppelingen.TabIndex = 67;
			this.pctbKoppelingen.TabStop = false;
			this.pctbKoppelingen.Click += new System.EventHandler(this.pctbKoppelingen_Click);
			// 
			// txtGebruikersnaam
			// 
			this.txtGebruikersnaam.Enabled = false;
			this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGebruikersnaam.Location = new System.Drawing.Point(244, 350);
			this.txtGebruikersnaam.Margin = new System.Windows.Forms.Padding(2);
			this.txtGebruikersnaam.Name = "txtGebruikersnaam";
			this.txtGebruikersnaam.Size = new System.Drawing.Size(223, 22);
			this.txtGebruikersnaam.TabIndex = 13;
			this.validationProvider.SetValidationRule(this.txtGebruikersnaam, vrGebruikersnaam);
			// 
			// lblGeenConnectie
			// 
			this.lblGeenConnectie.AutoSize = true;
			this.lblGeenConnectie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGeenConnectie.ForeColor = System.Drawing.Color.OrangeRed;
			this.lblGeenConnectie.Location = new System.Drawing.Point(405, 474);
			this.lblGeenConnectie.Name = "lblGeenConnectie";
			this.lblGeenConnectie.Size = new System.Drawing.Size(296, 14);
			this.lblGeenConnectie.TabIndex = 3;
			this.lblGeenConnectie.Text = "Er is geen verbinding met de licentie-server";
			this.lblGeenConnectie.Visible = false;
			// 
			// pctbBulkAdministraties
			// 
			this.pctbBulkAdministraties.Location = new System.Drawing.Point(531, 76);
			this.pctbBulkAdministraties.Name = "pctbBulkAdministraties";
			this.pctbBulkAdministraties.Size = new System.Drawing.Size(150, 25);
			this.pctbBulkAdministraties.TabIndex = 71;
			this.pctbBulkAdministraties.Text = "Aanmaken bulk admins";
			this.pctbBulkAdministraties.UseVisualStyleBackColor = true;
			this.pctbBulkAdministraties.Visible = false;
			this.pctbBulkAdministraties.Click += new System.EventHandler(this.pctbBulkAdministraties_Click);
			// 
			// lblTaalVerplicht
			// 
			this.lblTaalVerplicht.AutoSize = true;
			this.lblTaalVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTaalVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblTaalVerplicht.Location = new System.Drawing.Point(686, 12);
			this.lblTaalVerplicht.Name = "lblTaalVerplicht";
			this.lblTaalVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblTaalVerplicht.TabIndex = 2;
			this.lblTaalVerplicht.Text = "*";
			// 
			// cmbTaal
			// 
			this.cmbTaal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTaal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbTaal.FormattingEnabled = true;
			this.cmbTaal.Location = new System.Drawing.Point(244, 9);
			this.cmbTaal.Margin = new System.Windows.Forms.Padding(2);
			this.cmbTaal.Name = "cmbTaal";
			this.cmbTaal.Size = new System.Drawing.Size(437, 22);
			this.cmbTaal.TabIndex = 0;
			vrTaal.ErrorMessage = "%ControlName%";
			vrTaal.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbTaal, vrTaal);
			// 
			// lblHomeDirLanlerixVerplicht
			// 
			this.lblHomeDirLanlerixVerplicht.AutoSize = true;
			this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(567, 42);
			this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
			this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblHomeDirLanlerixVerplicht.TabIndex = 2;
			this.lblHomeDirLanlerixVerplicht.Text = "*";
			// 
			// btnOpmaakBestandsnaam
			// 
			this.btnOpmaakBestandsnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpmaakBestandsnaam.Image = ((System.Drawing.Image)(resources.GetObject("btnOpmaakBestandsnaam.Image")));
			this.btnOpmaakBestandsnaam.Location = new System.Drawing.Point(639, 410);
			this.btnOpmaakBestandsnaam.Name = "btnOpmaakBestandsnaam";
			this.btnOpmaakBestandsnaam.Size = new System.Drawing.Size(42, 25);
			this.btnOpmaakBestandsnaam.TabIndex = 16;
			this.btnOpmaakBestandsnaam.Tag = "SQLFile";
			this.btnOpmaakBestandsnaam.UseVisualStyleBackColor = true;
			this.btnOpmaakBestandsnaam.Click += new System.EventHandler(this.btnOpmaakBestandsnaam_Click);
			// 
			// btnUNC
			// 
			this.btnUNC.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUNC.Location = new System.Drawing.Point(634, 38);
			this.btnUNC.Name = "btnUNC";
			this.btnUNC.Size = new System.Drawing.Size(47, 25);
			this.btnUNC.TabIndex = 3;
			this.btnUNC.Tag = "";
			this.btnUNC.Text = "UNC";
			this.btnUNC.UseVisualStyleBackColor = true;
			this.btnUNC.Click += new System.EventHandler(this.btnUNC_Click);
			// 
			// lblSynchroniserenStartdirectory
			// 
			this.lblSynchroniserenStartdirectory.AutoSize = true;
			this.lblSynchroniserenStartdirectory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSynchroniserenStartdirectory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSynchroniserenStartdirectory.Location = new System.Drawing.Point(21, 105);
			this.lblSynchroniserenStartdirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSynchroniserenStartdirectory.Name = "lblSynchroniserenStartdirectory";
			this.lblSynchroniserenStartdirectory.Size = new System.Drawing.Size(193, 14);
			this.lblSynchroniserenStartdirectory.TabIndex = 9;
			this.lblSynchroniserenStartdirectory.Text = "Synchroniseren startdirectory";
			// 
			// lblProxyServer
			// 
			this.lblProxyServer.AutoSize = true;
			this.lblProxyServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProxyServer.Location = new System.Drawing.Point(21, 291);
			this.lblProxyServer.Name = "lblProxyServer";
			this.lblProxyServer.Size = new System.Drawing.Size(124, 14);
			this.lblProxyServer.TabIndex = 1;
			this.lblProxyServer.Text = "Servernaam/adres";
			// 
			// cbGebruikProxy
			// 
			this.cbGebruikProxy.AutoSize = true;
			this.cbGebruikProxy.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbGebruikProxy.Location = new System.Drawing.Point(244, 260);
			this.cbGebruikProxy.Name = "cbGebruikProxy";
			this.cbGebruikProxy.Size = new System.Drawing.Size(15, 14);
			this.cbGebruikProxy.TabIndex = 0;
			this.cbGebruikProxy.UseVisualStyleBackColor = true;
			this.cbGebruikProxy.CheckedChanged += new System.EventHandler(this.cbGebruikProxy_CheckedChanged);
			// 
			// btnVolledigPadVanBedrijfsgebondenBestanden
			// 
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Image = ((System.Drawing.Image)(resources.GetObject("btnVolledigPadVanBedrijfsgebondenBestanden.Image")));
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Location = new System.Drawing.Point(586, 38);
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Name = "btnVolledigPadVanBedrijfsgebondenBestanden";
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Size = new System.Drawing.Size(42, 25);
			this.btnVolledigPadVanBedrijfsgebondenBestanden.TabIndex = 2;
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Tag = "File";
			this.btnVolledigPadVanBedrijfsgebondenBestanden.UseVisualStyleBackColor = true;
			this.btnVolledigPadVanBedrijfsgebondenBestanden.Click += new System.EventHandler(this.VolledigPadLanlerixApplicatie_Click);
			// 
			// txtBestandsnaamMetOpmaak
			// 
			this.txtBestandsnaamMetOpmaak.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBestandsnaamMetOpmaak.Location = new System.Drawing.Point(245, 412);
			this.txtBestandsnaamMetOpmaak.Margin = new System.Windows.Forms.Padding(2);
			this.txtBestandsnaamMetOpmaak.Name = "txtBestandsnaamMetOpmaak";
			this.txtBestandsnaamMetOpmaak.Size = new System.Drawing.Size(389, 22);
			this.txtBestandsnaamMetOpmaak.TabIndex = 15;
			// 
			// lblWachtwoord
			// 
			this.lblWachtwoord.AutoSize = true;
			this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWachtwoord.Location = new System.Drawing.Point(21, 384);
			this.lblWachtwoord.Name = "lblWachtwoord";
			this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
			this.lblWachtwoord.TabIndex = 8;
			this.lblWachtwoord.Text = "Wachtwoord";
			// 
			// lblVerplichtVeld
			// 
			this.lblVerplichtVeld.AutoSize = true;
			this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
			this.lblVerplichtVeld.Location = new System.Drawing.Point(19, 474);
			this.lblVerplichtVeld.Name = "lblVerplichtVeld";
			this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
			this.lblVerplichtVeld.TabIndex = 13;
			this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
			// 
			// pctbSysteembeheer
			// 
			this.pctbSysteembeheer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pctbSysteembeheer.Location = new System.Drawing.Point(439, 537);
			this.pctbSysteembeheer.Name = "pctbSysteembeheer";
			this.pctbSysteembeheer.Size = new System.Drawing.Size(147, 30);
			this.pctbSysteembeheer.TabIndex = 75;
			this.pctbSysteembeheer.TabStop = false;
			this.pctbSysteembeheer.Click += new System.EventHandler(this.pctbSysteembeheer_Click);
			// 
			// lblModules
			// 
			this.lblModules.AutoSize = true;
			this.lblModules.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModules.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblModules.Location = new System.Drawing.Point(21, 198);
			this.lblModules.Name = "lblModules";
			this.lblModules.Size = new System.Drawing.Size(59, 14);
			this.lblModules.TabIndex = 14;
			this.lblModules.Text = "Modules";
			// 
			// txtPoort
			// 
			this.txtPoort.Enabled = false;
			this.txtPoort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPoort.Location = new System.Drawing.Point(543, 288);
			this.txtPoort.Margin = new System.Windows.Forms.Padding(2);
			this.txtPoort.Name = "txtPoort";
			this.txtPoort.Size = new System.Drawing.Size(84, 22);
			this.txtPoort.TabIndex = 12;
			this.validationProvider.SetValidationRule(this.txtPoort, vrPoort);
			// 
			// lblDeactiveren
			// 
			this.lblDeactiveren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDeactiveren.AutoSize = true;
			this.lblDeactiveren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeactiveren.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblDeactiveren.Location = new System.Drawing.Point(621, 545);
			this.lblDeactiveren.Name = "lblDeactiveren";
			this.lblDeactiveren.Size = new System.Drawing.Size(87, 14);
			this.lblDeactiveren.TabIndex = 3;
			this.lblDeactiveren.Text = "Deactiveren";
			// 
			// chkbUpdatesControle
			// 
			this.chkbUpdatesControle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkbUpdatesControle.Location = new System.Drawing.Point(244, 74);
			this.chkbUpdatesControle.Name = "chkbUpdatesControle";
			this.chkbUpdatesControle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkbUpdatesControle.Size = new System.Drawing.Size(15, 14);
			this.chkbUpdatesControle.TabIndex = 4;
			this.chkbUpdatesControle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkbUpdatesControle.UseVisualStyleBackColor = true;
			// 
			// cbAndereGebruiker
			// 
			this.cbAndereGebruiker.AutoSize = true;
			this.cbAndereGebruiker.Enabled = false;
			this.cbAndereGebruiker.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbAndereGebruiker.Location = new System.Drawing.Point(245, 322);
			this.cbAndereGebruiker.Name = "cbAndereGebruiker";
			this.cbAndereGebruiker.Size = new System.Drawing.Size(15, 14);
			this.cbAndereGebruiker.TabIndex = 5;
			this.cbAndereGebruiker.UseVisualStyleBackColor = true;
			this.cbAndereGebruiker.CheckedChanged += new System.EventHandler(this.cbAndereGebruiker_CheckedChanged);
			// 
			// lblLicentieOmschrijving
			// 
			this.lblLicentieOmschrijving.AutoSize = true;
			this.lblLicentieOmschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLicentieOmschrijving.Location = new System.Drawing.Point(242, 167);
			this.lblLicentieOmschrijving.Name = "lblLicentieOmschrijving";
			this.lblLicentieOmschrijving.Size = new System.Drawing.Size(73, 14);
			this.lblLicentieOmschrijving.TabIndex = 7;
			this.lblLicentieOmschrijving.Tag = "ADMINS";
			this.lblLicentieOmschrijving.Text = "Standaard";
			// 
			// chkbSynchroniserenStartdirectory
			// 
			this.chkbSynchroniserenStartdirectory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkbSynchroniserenStartdirectory.Location = new System.Drawing.Point(244, 105);
			this.chkbSynchroniserenStartdirectory.Name = "chkbSynchroniserenStartdirectory";
			this.chkbSynchroniserenStartdirectory.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkbSynchroniserenStartdirectory.Size = new System.Drawing.Size(15, 14);
			this.chkbSynchroniserenStartdirectory.TabIndex = 5;
			this.chkbSynchroniserenStartdirectory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkbSynchroniserenStartdirectory.UseVisualStyleBackColor = true;
			// 
			// lblWoningstichting
			// 
			this.lblWoningstichting.AutoSize = true;
			this.lblWoningstichting.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWoningstichting.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblWoningstichting.Location = new System.Drawing.Point(550, 345);
			this.lblWoningstichting.Name = "lblWoningstichting";
			this.lblWoningstichting.Size = new System.Drawing.Size(113, 14);
			this.lblWoningstichting.TabIndex = 69;
			this.lblWoningstichting.Text = "Woningstichting";
			// 
			// txtProxyServer
			// 
			this.txtProxyServer.Enabled = false;
			this.txtProxyServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtProxyServer.Location = new System.Drawing.Point(244, 288);
			this.txtProxyServer.Margin = new System.Windows.Forms.Padding(2);
			this.txtProxyServer.Name = "txtProxyServer";
			this.txtProxyServer.Size = new System.Drawing.Size(223, 22);
			this.txtProxyServer.TabIndex = 11;
			this.validationProvider.SetValidationRule(this.txtProxyServer, vrProxyServer);
			// 
			// lblAdministratielicentie
			// 
			this.lblAdministratielicentie.AutoSize = true;
			this.lblAdministratielicentie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdministratielicentie.Location = new System.Drawing.Point(242, 229);
			this.lblAdministratielicentie.Name = "lblAdministratielicentie";
			this.lblAdministratielicentie.Size = new System.Drawing.Size(74, 14);
			this.lblAdministratielicentie.TabIndex = 10;
			this.lblAdministratielicentie.Tag = "ADMINS";
			this.lblAdministratielicentie.Text = "Onbeperkt";
			// 
			// lblHomeDirLanlerix
			// 
			this.lblHomeDirLanlerix.AutoSize = true;
			this.lblHomeDirLanlerix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHomeDirLanlerix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblHomeDirLanlerix.Location = new System.Drawing.Point(21, 43);
			this.lblHomeDirLanlerix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblHomeDirLanlerix.Name = "lblHomeDirLanlerix";
			this.lblHomeDirLanlerix.Size = new System.Drawing.Size(93, 14);
			this.lblHomeDirLanlerix.TabIndex = 3;
			this.lblHomeDirLanlerix.Text = "Startdirectory";
			// 
			// lblBestandsnaamMetOpmaak
			// 
			this.lblBestandsnaamMetOpmaak.AutoSize = true;
			this.lblBestandsnaamMetOpmaak.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBestandsnaamMetOpmaak.Location = new System.Drawing.Point(20, 415);
			this.lblBestandsnaamMetOpmaak.Name = "lblBestandsnaamMetOpmaak";
			this.lblBestandsnaamMetOpmaak.Size = new System.Drawing.Size(157, 14);
			this.lblBestandsnaamMetOpmaak.TabIndex = 1;
			this.lblBestandsnaamMetOpmaak.Text = "Opmaak bestandsnaam";
			// 
			// txtWachtwoord
			// 
			this.txtWachtwoord.Enabled = false;
			this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtWachtwoord.Location = new System.Drawing.Point(244, 381);
			this.txtWachtwoord.Margin = new System.Windows.Forms.Padding(2);
			this.txtWachtwoord.Name = "txtWachtwoord";
			this.txtWachtwoord.Size = new System.Drawing.Size(223, 22);
			this.txtWachtwoord.TabIndex = 14;
			this.txtWachtwoord.UseSystemPasswordChar = true;
			this.validationProvider.SetValidationRule(this.txtWachtwoord, vrWachtwoord);
			// 
			// txtHomeDirLanlerix
			// 
			this.txtHomeDirLanlerix.BackColor = System.Drawing.SystemColors.Window;
			this.txtHomeDirLanlerix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHomeDirLanlerix.Location = new System.Drawing.Point(244, 40);
			this.txtHomeDirLanlerix.Margin = new System.Windows.Forms.Padding(2);
			this.txtHomeDirLanlerix.Name = "txtHomeDirLanlerix";
			this.txtHomeDirLanlerix.ReadOnly = true;
			this.txtHomeDirLanlerix.Size = new System.Drawing.Size(318, 22);
			this.txtHomeDirLanlerix.TabIndex = 1;
			vrHomeDirLanlerix.ErrorMessage = "%ControlName%";
			vrHomeDirLanlerix.IsRequired = true;
			this.validationProvider.SetValidationRule(this.txtHomeDirLanlerix, vrHomeDirLanlerix);
			this.txtHomeDirLanlerix.Leave += new System.EventHandler(this.txtHomeDirLanlerix_Leave);
			// 
			// lblOpslaan
			// 
			this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOpslaan.AutoSize = true;
			this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblOpslaan.Location = new System.Drawing.Point(795, 545);
			this.lblOpslaan.Name = "lblOpslaan";
			this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
			this.lblOpslaan.TabIndex = 0;
			this.lblOpslaan.Text = "Opslaan";
			// 
			// lblToonReleasenotes
			// 
			this.lblToonReleasenotes.AutoSize = true;
			this.lblToonReleasenotes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToonReleasenotes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblToonReleasenotes.Location = new System.Drawing.Point(21, 136);
			this.lblToonReleasenotes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblToonReleasenotes.Name = "lblToonReleasenotes";
			this.lblToonReleasenotes.Size = new System.Drawing.Size(130, 14);
			this.lblToonReleasenotes.TabIndex = 11;
			this.lblToonReleasenotes.Text = "Toon mededelingen";
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPort.Location = new System.Drawing.Point(485, 290);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(41, 14);
			this.lblPort.TabIndex = 3;
			this.lblPort.Text = "Poort";
			// 
			// lblControleerUpdates
			// 
			this.lblControleerUpdates.AutoSize = true;
			this.lblControleerUpdates.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblControleerUpdates.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblControleerUpdates.Location = new System.Drawing.Point(21, 74);
			this.lblControleerUpdates.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblControleerUpdates.Name = "lblControleerUpdates";
			this.lblControleerUpdates.Size = new System.Drawing.Size(130, 14);
			this.lblControleerUpdates.TabIndex = 7;
			this.lblControleerUpdates.Text = "Controleer updates";
			// 
			// cbVersies
			// 
			this.cbVersies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVersies.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbVersies.FormattingEnabled = true;
			this.cbVersies.Location = new System.Drawing.Point(411, 164);
			this.cbVersies.Margin = new System.Windows.Forms.Padding(2);
			this.cbVersies.Name = "cbVersies";
			this.cbVersies.Size = new System.Drawing.Size(270, 22);
			this.cbVersies.TabIndex = 8;
			// 
			// pctbDeactiveren
			// 
			this.pctbDeactiveren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pctbDeactiveren.Location = new System.Drawing.Point(592, 537);
			this.pctbDeactiveren.Name = "pctbDeactiveren";
			this.pctbDeactiveren.Size = new System.Drawing.Size(147, 30);
			this.pctbDeactiveren.TabIndex = 65;
			this.pctbDeactiveren.TabStop = false;
			this.pctbDeactiveren.Click += new System.EventHandler(this.Deactiveren_Click);
			this.pctbDeactiveren.Paint += new System.Windows.Forms.PaintEventHandler(this.Knop_Paint);
			// 
			// pctbOpslaan
			// 
			this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pctbOpslaan.Location = new System.Drawing.Point(745, 537);
			this.pctbOpslaan.Name = "pctbOpslaan";
			this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
			this.pctbOpslaan.TabIndex = 67;
			this.pctbOpslaan.TabStop = false;
			this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
			this.pctbOpslaan.Paint += new System.Windows.Forms.PaintEventHandler(this.Knop_Paint);
			// 
			// pctbWoningstichting
			// 
			this.pctbWoningstichting.Location = new System.Drawing.Point(534, 337);
			this.pctbWoningstichting.Name = "pctbWoningstichting";
			this.pctbWoningstichting.Size = new System.Drawing.Size(147, 30);
			this.pctbWoningstichting.TabIndex = 70;
			this.pctbWoningstichting.TabStop = false;
			this.pctbWoningstichting.Click += new System.EventHandler(this.pctbWoningstichting_Click);
			// 
			// FrmInstellingen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(939, 611);
			this.Controls.Add(this.pnlKader);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "FrmInstellingen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmInstellingen";
			this.pnlKader.ResumeLayout(false);
			this.pnlInstellingen.ResumeLayout(false);
			this.pnlInstellingen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbSysteembeheer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbDeactiveren)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbWoningstichting)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private FolderBrowserDialog folderBrowserDialog;
		private Label lblTaal;
		private ComboBox cmbTaal;
		private Label lblTaalVerplicht;
		private ValidationProvider validationProvider;
		private Label lblVerplichtVeld;
		private Label lblOpslaan;
		private PictureBox pctbOpslaan;
		private Label lblDeactiveren;
		private PictureBox pctbDeactiveren;
		private ToolTip toolTips;

		private Label lblHomeDirLanlerix;
		private TextBox txtHomeDirLanlerix;
		private Label lblHomeDirLanlerixVerplicht;

		private CheckBox chkbUpdatesControle;
		private Label lblControleerUpdates;

		private CheckBox cbAndereGebruiker;
		private TextBox txtWachtwoord;
		private Label lblWachtwoord;
		private TextBox txtGebruikersnaam;
		private Label lblGebruikersnaam;

		private CheckBox cbGebruikProxy;
		private TextBox txtPoort;
		private Label lblPort;
		private TextBox txtProxyServer;
		private Label lblProxyServer;

		private Label lblGeenConnectie;

		private Label lblSynchroniserenStartdirectory;
		private CheckBox chkbSynchroniserenStartdirectory;
		private Label lblToonReleasenotes;
		private CheckBox chkbToonReleasenotes;

		private Label lblSysteembeheer;
		private PictureBox pctbSysteembeheer;

		private Label lblAdministraties;
		private Label lblModules;
		private ComboBox cbModules;

		private Label lblAdministratielicentie;

		private TextBox txtBestandsnaamMetOpmaak;
		private Label lblBestandsnaamMetOpmaak;
		private Label lblLicentieOmschrijving;
		private Label lblLicentie;
		private Button btnOpmaakBestandsnaam;

		private OpenFileDialog openFileDialog;

		private Button pctbSynchroniserenTaalbestanden;
		private ComboBox cbVersies;
		private Button btnUNC;
		private Button btnVolledigPadVanBedrijfsgebondenBestanden;
		private Button pctbBulkAdministraties;

		private Label lblKoppelingen;
		private PictureBox pctbKoppelingen;

		public Dictionary<string, string> koppelingcorrecties = new Dictionary<string, string>
			{
				{ "Accountview 9.0", "Accountview" },
				{ "Accountview Dos 4.5", "Accountview" },
				{ "Accountview intern/extern", "Accountview" },
				{ "Accountview Periodebalans", "Accountview" },
				{ "Acsys Kostenplaatsen", "Acsys" },
				{ "Afas Dos", "Afas" },
				{ "Afas Offline", "Afas" },
				{ "Afas Online", "Afas" },
				{ "Afas Profit 2011", "Afas Profit" },
				{ "Afas Profit online", "Afas Profit" },
				{ "AGP Installware 9.8", "AGP" },
				{ "AGP Installware 9.85a", "AGP" },
				{ "Agrovision met vermogenscode", "Agrovision" },
				{ "Anfin Historische Mutaties", "Anfin" },
				{ "Anfin KolommenBalans", "Anfin" },
				{ "Assistance PSO", "Assistance" },
				{ "Auditfile 3.1", "Auditfile" },
				{ "Audition Rekeningnummer", "Audition" },
				{ "BIS NOA", "Bis" },
				{ "Bomas Kostenplaatsen", "Bomas" },
				{ "Bomas Proefsaldi", "Bomas" },
				{ "Bouw Infosys", "Bomas" },
				{ "Cash DOS", "Cash" },
				{ "Cash&Pay", "Cash & Pay" },
				{ "Melsalix Karma-export", "Melsalix" },
				{ "DBS met Kostenplaatsen", "DBS" },
				{ "eAccounting", "Galbemex eAccounting" },
				{ "e-Boekhouden.nl", "E-Boekhouden" },
				{ "Elite Kostenplaatsen", "Elite" },
				{ "Exact Globe Interactieve Balans", "Exact Globe" },
				{ "Exact Globe Kostenplaatsen", "Exact Globe" },
				{ "Exact Globe Next", "Exact Globe" },
				{ "Exact online jaarraportage", "Exact Online" },
				{ "Exact voor DOS", "Exact Globe" },
				{ "Exact voor Windows", "Exact Globe" },
				{ "Exactglobe Interactieve Balans", "Exact Globe" },
				{ "Exactglobe Kostenplaatsen", "Exact Globe" },
				{ "Exactglobe2000", "Exact Globe" },
				{ "Excel Algemeen Financieel en Operationeel", "Excel Algemeen" },
				{ "Excel Algemeen Financieel", "Excel Algemeen" },
				{ "Excel Algemeen Kolom Financieel en Operationeel", "Excel Algemeen" },
				{ "Excel Algemeen Kolom Financieel", "Excel Algemeen" },
				{ "Excel Algemeen Kolom Operationeel", "Excel Algemeen" },
				{ "Excel Algemeen Kolom", "Excel Algemeen" },
				{ "Excel Algemeen met Kostenplaats", "Excel Algemeen" },
				{ "Excel Algemeen Operationeel", "Excel Algemeen" },
				{ "FIS 2000", "FIS2000" },
				{ "Handsoft Pro Access", "Handsoft Pro (Gilde)" },
				{ "IBSEnterprise", "IBS Enterprise" },
				{ "iMUIS Online 3.6", "iMUIS Online" },
				{ "iMUIS Online 4.4", "iMUIS Online" },
				{ "iMUIS Online", "IMuis" },
				{ "Infor ERP Dimensie", "Infor ERP" },
				{ "Informer 10.1", "Informer" },
				{ "Informer W&V + Balans", "Informer" },
				{ "KingBalans", "King" },
				{ "KingDos", "King" },
				{ "Kraan Dos", "Kraan" },
				{ "Metacom subcategorie", "Metacom" },
				{ "Microsoft Dynamics AX 2009", "Microsoft Dynamics Ax" },
				{ "Microsoft Dynamics NAV 2009", "Microsoft Dynamics Navision" },
				{ "Microsoft Dynamics NAV 2013", "Microsoft Dynamics Navision" },
				{ "Microsoft Dynamics Nav", "Microsoft Dynamics Navision" },
				{ "Multivers Audition", "Unit4 Multivers" },
				{ "Multivers", "Unit4 Multivers" },
				{ "Navision", "Microsoft Dynamics Navision" },
				{ "OsFinancials Kolommenbalans", "OsFinancials" },
				{ "Quickbooks Online", "Quickbooks" },
				{ "Quickbooks UK", "Quickbooks" },
				{ "Sap B1 2007", "Sap B1" },
				{ "Sap B1 8.8", "Sap B1" },
				{ "SAP Business One 2007", "Sap B1" },
				{ "SAP Business One 8.8", "Sap B1" },
				{ "SAP Business One", "Sap B1" },
				{ "SAP ECC", "SAP ECC" },
				{ "Sap R/3", "SAP ECC" },
				{ "SnelStart Online", "SnelStart" },
				{ "Snelstart XD", "SnelStart" },
				{ "Syntess kostenplaats", "Syntess Atrium" },
				{ "Syntess kostenplaatsen", "Syntess Atrium" },
				{ "Syntess Prisma 5.2", "Syntess Atrium" },
				{ "Unit4Agresso Wholesale", "Unit4 Agresso Wholesale" },
				{ "Unit4Agresso", "Unit4 Agresso" },
				{ "Handsoft Pro", "Handsoft Pro (Gilde)" }
			};

		public Dictionary<string, string> maatwerkkoppelingen = new Dictionary<string, string>
			{
				{ "Legalsense", "Legalsense" },
				{ "Microsoft Navision", "Microsoft Dynamics Navision" },
				{ "Microsoft Dynamics Nav", "Microsoft Dynamics Navision" },
				{ "XL-Enz", "XL-Enz" }
			};

		private Panel pnlInstellingen;
		private Label lblcbGebruikProxy;
		private Label lblcbAndereGebruiker;
		private ComboBox cmbAdministratieTegenrekeningen;
		private Label lblAdministratieTegenrekeningen;

		private Label lblWoningstichting;
		private PictureBox pctbWoningstichting;

		private CustomPanel pnlKader;
		private ValidationRule vrPoort = new ValidationRule();

		private List<string> maatwerkuitzondering = new List<string> { "DBERPAGRES", "DBXLENZ" };

		#region Constructor
		public FrmInstellingen()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			lblModules.Visible = !ConfigMgr.MelsalixVersie;
			cbModules.Visible = !ConfigMgr.MelsalixVersie;

			Dictionary<Label, PictureBox> plaatjes = new Dictionary<Label, PictureBox>();
			plaatjes.Add(lblOpslaan, pctbOpslaan);
			plaatjes.Add(lblDeactiveren, pctbDeactiveren);
			plaatjes.Add(lblSysteembeheer, pctbSysteembeheer);
			plaatjes.Add(lblKoppelingen, pctbKoppelingen);
			plaatjes.Add(lblWoningstichting, pctbWoningstichting);
			PCSchermLayout.SchermInitialisatie(this, plaatjes, true);

			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbDeactiveren, Plaatjes.Verder.ToString(), false);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.Verder.ToString(), false);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbSysteembeheer, Plaatjes.Verder.ToString(), false);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbKoppelingen, Plaatjes.Verder.ToString(), false);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbWoningstichting, Plaatjes.Verder.ToString(), false);

			pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;

			// ophalen 'informatie' tooltip en lblXXX style toekennen
			PCSchermLayout.TekenVelden(pnlInstellingen);
			toolTips.SetToolTip(lblHomeDirLanlerix, Taalmodule.GetInstance().Tooltip(NaamFormulier, "lblHomeDirLanlerix"));
			toolTips.SetToolTip(txtHomeDirLanlerix, Taalmodule.GetInstance().Tooltip(NaamFormulier, "lblHomeDirLanlerix"));

			lblBestandsnaamMetOpmaak.Visible = ConfigMgr.Administrator;
			txtBestandsnaamMetOpmaak.Visible = ConfigMgr.Administrator;
			btnOpmaakBestandsnaam.Visible = ConfigMgr.Administrator;

			lblAdministraties.Visible = ConfigMgr.StandaardLicentie || ConfigMgr.DemoLicentie;
			lblAdministratielicentie.Visible = ConfigMgr.StandaardLicentie || ConfigMgr.DemoLicentie;

			pctbKoppelingen.Visible = ConfigMgr.Maatwerk;
			pctbWoningstichting.Visible = ConfigMgr.Maatwerk;

			lblGeenConnectie.Visible = ConfigMgr.GeenNetwerkverbinding;
		}
		#endregion

		#region Event Handlers
		private void pctbRemoteSupport_Click(object sender, EventArgs e)
		{
			Process teamviewerQS = new Process();

			string mapHoofdExecutable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			teamviewerQS.StartInfo.FileName = Path.Combine(mapHoofdExecutable, "TeamViewerQS_nl-APP_ID.exe");

			teamviewerQS.Start();
		}

		private void pctbSysteembeheer_Click(object sender, EventArgs e)
		{
			var frmSysteembeheer = new FrmSysteembeheer { Hoofdscherm = Hoofdscherm };
			frmSysteembeheer.ShowDialog();
		}

		private void btnOpmaakBestandsnaam_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = Taalmodule.GetInstance().Melding(NaamFormulier, "btnOpmaakBestandsnaam_Click");
			openFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			openFileDialog.FileName = Path.GetFileName(txtBestandsnaamMetOpmaak.Text);
			openFileDialog.CheckFileExists = false;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtBestandsnaamMetOpmaak.Text = openFileDialog.FileName;
			}
		}

		private void pctbSynchroniserenTaalbestanden_Click(object sender, EventArgs e)
		{
		}

		private void btnUNC_Click(object sender, EventArgs e)
		{
			txtHomeDirLanlerix.ReadOnly = false;
		}

		private void txtHomeDirLanlerix_Leave(object sender, EventArgs e)
		{
			txtHomeDirLanlerix.ReadOnly = true;
		}

		private void pctbBulkAdministraties_Click(object sender, EventArgs e)
		{
		}

		private void pctbKoppelingen_Click(object sender, EventArgs e)
		{
			var koppelingen = new List<Koppeling>();

			var pakketkoppelingen = BepaalPakketkoppelingen<PakketKoppelingBase>();
			VerwerkPakketkoppelingen(pakketkoppelingen, koppelingen, false, false);

			pakketkoppelingen = BepaalPakketkoppelingen<PakketKoppelingBaseKostenplaatsen>();
			VerwerkPakketkoppelingen(pakketkoppelingen, koppelingen, true, false);

			pakketkoppelingen = BepaalPakketkoppelingen<PakketKoppelingBaseBudget>();
			VerwerkPakketkoppelingen(pakketkoppelingen, koppelingen, false, true);

			var converters = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingen.Values.ToList();
			VerwerkImport(converters, koppelingen);

			var dbconverters = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorKostenplaatsen.Values.ToList<PreConverterDbMain>();
			VerwerkImportDb(dbconverters, koppelingen, true, false);
			dbconverters = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorBudget.Values.ToList<PreConverterDbMain>();
			VerwerkImportDb(dbconverters, koppelingen, false, true);

			koppelingen = koppelingen.OrderBy(x => x.Pakket).ToList();

			SettingsDBKoppeling._licentiecontrole = null;

			string filename = "";
			SaveFileDialog sf = new SaveFileDialog();
			sf.Filter = "csv|*.csv";
			if (sf.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			filename = sf.FileName;

			var sb = new StringBuilder();
			sb.AppendLine("Pakket;Import;ImportKostenplaatsen;ImportBudget;Database;DatabaseKostenplaatsen;DatabaseKostendragers;DatabaseBudget;Maatwerk;MaatwerkKostenplaatsen;MaatwerkBudget;ImportRGS;DatabaseRGS");
			foreach (var k in koppelingen)
			{
				sb.AppendLine(k.Pakket + ";" +
								(k.Import ? "X" : "") + ";" +
								(k.ImportKostenplaatsen ? "X" : "") + ";" +
								(k.ImportBudget ? "X" : "") + ";" +
								(k.Database ? "X" : "") + ";" +
								(k.DatabaseKostenplaatsen ? "X" : "") + ";" +
								(k.DatabaseKostendragers ? "X" : "") + ";" +
								(k.DatabaseBudget ? "X" : "") + ";" +
								(k.Maatwerk ? "X" : "") + ";" +
								(k.MaatwerkKostenplaatsen ? "X" : "") + ";" +
								(k.MaatwerkBudget ? "X" : "") + ";" +
								(k.ImportRGS ? "X" : "") + ";" +
								(k.DatabaseRGS ? "X" : "")
							);
			}
			File.WriteAllText(filename, sb.ToString(), Encoding.UTF8);
		}

		private void VerwerkImport(List<AdministratieConverter> converters, List<Koppeling> koppelingen)
		{
			foreach (var converter in converters)
			{
				var koppeling = BepaalKoppeling(koppelingen, converter.FinancieelPakketEnType);
				if (koppeling != null)
				{
					koppeling.Import = true;
					if (!koppeling.ImportRGS)
						koppeling.ImportRGS = converter.PreConverter.RGS_Beschikbaar;
				}
			}
		}

		private void VerwerkImportDb(List<PreConverterDbMain> converters, List<Koppeling> koppelingen, bool kostenplaatsen, bool budget)
		{
			foreach (var converter in converters)
			{
				var koppeling = BepaalKoppeling(koppelingen, converter.FinancieelPakketEnType);
				if (koppeling != null)
				{
					koppeling.Import = true;
					if (kostenplaatsen)
						koppeling.ImportKostenplaatsen = true;
					if (budget)
						koppeling.ImportBudget = true;
					if (!koppeling.ImportRGS)
						koppeling.ImportRGS = converter.RGS_Beschikbaar;
				}
			}
		}

		private List<PakketKoppelingMainBase> BepaalPakketkoppelingen<T>()
		{
			var lst = new List<PakketKoppelingMainBase>();

			string file = DirectoryMgr.VolledigPadDatabaseKoppelingen();
			if (!File.Exists(file))
				return lst;

			Assembly a = Assembly.Load("ObriZa");
            Type[] paramTypes = new Type[] { };

            foreach (Type type in a.GetTypes())
			{
				if (type.IsSubclassOf(typeof(T)))
				{
					ConstructorInfo ci = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, paramTypes, null);
					if (ci != null)
					{
						try
						{
							var rt = (PakketKoppelingMainBase)ci.Invoke(new object[] { });
							lst.Add(rt);
						}
						catch
						{

						}
					}
				}
			}

			return lst;
		}

		private void VerwerkPakketkoppelingen(List<PakketKoppelingMainBase> pakketkoppelingen, List<Koppeling> koppelingen, bool kostenplaatsen, bool budget)
		{
            var licenties = Enum.GetNames(typeof(SettingsDBKoppeling.LicentieType)).ToList();
			foreach (string s in licenties)
			{
				if (s == "DBALLES")
					continue;
				if (!s.StartsWith("DB"))
					continue;
				if (maatwerkuitzondering.Contains(s))
					continue;

                SettingsDBKoppeling.LicentieType licentieType = 0;
                Enum.TryParse(s, out licentieType);
                if (licentieType == 0)
					continue;

                SettingsDBKoppeling._licentiecontrole = new List<SettingsDBKoppeling.LicentieType> { licentieType };

				var lst = pakketkoppelingen.Where(x => x.Beschikbaar).ToList();
				foreach (var pakket in lst)
				{
					var koppeling = BepaalKoppeling(koppelingen, pakket.FinancieelPakket);
					if (koppeling != null)
					{
						koppeling.Database = true;
						if (kostenplaatsen)
						{
							koppeling.DatabaseKostenplaatsen = true;
							koppeling.DatabaseKostendragers = pakket.InclusiefKostendragers;
						}
						if (budget)
							koppeling.DatabaseBudget = true;
						if (!koppeling.DatabaseRGS)
							koppeling.DatabaseRGS = pakket.RGS_Beschikbaar;
					}
				}
			}

            var licenties2 = Enum.GetNames(typeof(SettingsDBKoppeling.LicentieType)).ToList();
			foreach (string s in licenties2)
			{
				if (!maatwerkuitzondering.Contains(s) && ((s == "DBALLES") || s.StartsWith("DB")))
					continue;

                SettingsDBKoppeling.LicentieType licentieType = 0;
                Enum.TryParse(s, out licentieType);
                if (licentieType == 0)
					continue;

                SettingsDBKoppeling._licentiecontrole = new List<SettingsDBKoppeling.LicentieType> { licentieType };

				var lst = pakketkoppelingen.Where(x => x.Beschikbaar).ToList();
				foreach (var pakket in lst)
				{
					string maatwerkpakket = "";

					var koppeling = koppelingen.FirstOrDefault(x => pakket.FinancieelPakket.ToLower().Contains(x.Pakket.ToLower()));
					if (koppeling != null)
						maatwerkpakket = koppeling.Pakket;
					else
					{
						foreach (var k in maatwerkkoppelingen)
						{
							if (pakket.FinancieelPakket.ToLower().Contains(k.Key.ToLower()))
							{
								maatwerkpakket = k.Value;
								break;
							}
						}
					}
					if (!string.IsNullOrEmpty(maatwerkpakket))
					{
						koppeling = BepaalKoppeling(koppelingen, maatwerkpakket);
						if (koppeling != null)
						{
							koppeling.Maatwerk = true;
							if (kostenplaatsen)
								koppeling.MaatwerkKostenplaatsen = true;
							if (budget)
								koppeling.MaatwerkBudget = true;
							if (!koppeling.DatabaseRGS)
								koppeling.DatabaseRGS = pakket.RGS_Beschikbaar;
						}
					}
				}
			}
		}

		private Koppeling BepaalKoppeling(List<Koppeling> koppelingen, string par_pakket)
		{
			Koppeling koppeling = null;

			string pakket = par_pakket.Trim();
			int p = pakket.IndexOf("(");
			if (p > 0)
				pakket = pakket.Substring(0, p);
			pakket = pakket.Trim();
			if (string.IsNullOrEmpty(pakket))
				return koppeling;

			p = pakket.ToLower().LastIndexOf('v');
			if ((p > 0) && (pakket.Length > (p + 1)) && char.IsDigit(pakket[p + 1]))
				pakket = pakket.Substring(0, p).Trim();

			pakket = pakket.Replace(" dcc ", "").Replace(" dcc", "").Replace("dcc", "").Trim();
			if (koppelingcorrecties.ContainsKey(pakket))
				pakket = koppelingcorrecties[pakket];

			koppeling = koppelingen.FirstOrDefault(x => x.Pakket.ToLower() == pakket.ToLower());
			if (koppeling == null)
			{
				koppeling = new Koppeling() { Pakket = pakket };
				koppelingen.Add(koppeling);
			}

			return koppeling;
		}

		public class Koppeling
		{
			public string Pakket { get; set; }
			public bool Import { get; set; }
			public bool ImportKostenplaatsen { get; set; }
			public bool ImportBudget { get; set; }
			public bool Database { get; set; }
			public bool DatabaseKostenplaatsen { get; set; }
			public bool DatabaseKostendragers { get; set; }
			public bool DatabaseBudget { get; set; }
			public bool Maatwerk { get; set; }
			public bool MaatwerkKostenplaatsen { get; set; }
			public bool MaatwerkBudget { get; set; }
			public bool ImportRGS { get; set; }
			public bool DatabaseRGS { get; set; }
		}

		private void pctbWoningstichting_Click(object sender, EventArgs e)
		{
		    LDictionary<string, DataContainer> datacontainers = new LDictionary<string, DataContainer>();
            var datacontainersArray = new LDictionary<string, DataContainer>[100];
			datacontainersArray[0] = datacontainers;

			FileDialog f = new OpenFileDialog();
			DialogResult dr = f.ShowDialog();
			if (dr == DialogResult.OK)
			{
				string bestand = Path.ChangeExtension(f.FileName, "xml");

				var regels = File.ReadAllLines(f.FileName);
				foreach (string item in regels)
				{
					var cells = item.Split('|');
					if ((cells.Count() == 4) && (!string.IsNullOrEmpty(cells[3])))
					{
						string code = cells[0];
						string naam = cells[1];
						string debetcredit = cells[2];
						int level = int.Parse(cells[3]);
						if (string.IsNullOrEmpty(debetcredit))
						{
							if (code.StartsWith("B"))
								debetcredit = "D";
							if (code.StartsWith("W"))
								debetcredit = "C";
						}
						var dc = datacontainersArray[level - 1];
						dc.Add(code, new DataContainer { Naam = code + " - " + naam, IsDebet = (debetcredit == "D"), MagKoppelen = false, Rubricering = new LDictionary<string, ImportRecord>(), SubContainers = new LDictionary<string, DataContainer>() });
						datacontainersArray[level] = dc[code].SubContainers;
					}
				}

                Bronbestand bronbestand = new Bronbestand(bestand);
                {
                    bronbestand.Datacontainers = datacontainers;
                    foreach (var kv in datacontainers)
                    {
                        kv.Value.Bronbestand = bronbestand;
                    }
                    bronbestand.ZetParentDatacontainers(null, bronbestand.Datacontainers);
                    foreach (var dc in bronbestand.DataContainersAlsPlatteLijst)
                    {
                        dc.Value.MagKoppelen = (dc.Value.SubContainers.Count == 0);
                    }

                    XmlSerializer ser = new XmlSerializer(typeof(LDictionary<string, DataContainer>));
                    using (var sw = new StreamWriter(bestand))
                    {
                        ser.Serialize(sw, datacontainers);
                    }
                    MessageBox.Show(string.Format("Bestand [{0}] is aangemaakt!", bestand));
                }
            }
		}

		private void OmzettenTaxonomieNaarBronbestand(List<Element> elementen, LDictionary<string, DataContainer> datacontainers)
		{
			foreach (var el in elementen)
			{
				var dc = new DataContainer { Naam = el.Omschrijving, IsDebet = (el.DC != "C"), MagKoppelen = false, Rubricering = new LDictionary<string, ImportRecord>(), SubContainers = new LDictionary<string, DataContainer>() };
				datacontainers.Add(el.Id, dc);

				if (el.Elementen.Count != 0)
				{
					OmzettenTaxonomieNaarBronbestand(el.Elementen, dc.SubContainers);
				}
			}
		}
		#endregion

		private void pnlKader_BorderEvent(object sender, EventArgs e)
		{
			pnlInstellingen.Visible = true;
		}
	}
}
