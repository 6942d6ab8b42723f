/*
 * Turns one client's year figures into a semicolon-separated text file of form codes and
 * whole-number amounts. The export creates its settings form on demand through Formulier. Export
 * then reads the client relation, the chosen period, the export type and the target path from that
 * cached form, so Formulier must be read before Export or ValidationProvider is used. Export picks
 * the IB or VPB half of vertaaltabel from the client's legal form and looks up each row's ledger
 * group in the chosen source file. It signs the amount and adds it into a dictionary keyed by
 * description and code, so repeated keys sum and child groups net against their parent totals.
 * After progress is reported, the totals are rounded and written below a one-line header, and a
 * message box reports either completion or the exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Noogen.Validation;
using BelvaRix;
using ValbeVel;
using BelvaRix.Extensions;
using System.IO;
using DocumentFormat.OpenXml;
using ZenriMex;

namespace TorroNia
{
    /// <summary>
    /// Export of one client's year figures to a semicolon-separated file, where the ledger groups
    /// are mapped to form codes through vertaaltabel.
    /// </summary>
    public class Unit4FiscaalExport : ExportBase
    {
	/// <summary>
	/// Created lazily by Formulier and reset to null when the form is disposed, so the next access
	/// builds a fresh form.
	/// </summary>
	private FrmUnit4FiscaalExport formulier = null;

	/// <summary>
	/// Selects which half of vertaaltabel is used: IB for sole proprietorships and VOFs, VPB for
	/// all other legal forms.
	/// </summary>
	public enum TypeAangifte
	{
		/// <summary>
		/// The first member, so its underlying value is 0 and it is also default(TypeAangifte). A
		/// VertaalRecord created without setting AangifteType is therefore treated as a VPB row by
		/// the filter in Export. Its rows form the second block of vertaaltabel, and Export uses
		/// them for every legal form outside the two names in its switch.
		/// </summary>
		VPB,
        /// <summary>
        /// Chosen in Export only when the legal form is exactly "Eenmanszaak" or "VOF (Vennootschap
        /// onder Firma)". Its rows make up the first block of vertaaltabel, and none of them is
        /// read when the VPB block is selected.
        /// </summary>
        IB
	}

	/// <summary>
	/// One mapping from a ledger group id to a description and to the form codes for the commercial
	/// figure, the fiscal figure and the prior-year fiscal figure.
	/// </summary>
	public class VertaalRecord
	{
		/// <summary>
		/// Export compares this against the IB/VPB choice made from the legal form, so each row is
		/// read for exactly one of the two declaration types and never for both. Moving a row to
		/// the other type means changing this value, not its place in the list.
		/// </summary>
		public TypeAangifte AangifteType { get; set; }
		/// <summary>
		/// Compared case-insensitively against the Id of each container in the source file, and the
		/// first matching container supplies the amount. The same id may appear on several rows,
		/// and each such row looks the container up again, so one group can add to its own key and
		/// also subtract from a parent key. A row whose id is empty only contributes if some
		/// container has an empty Id.
		/// </summary>
		public string LanlerixId { get; set; }
		/// <summary>
		/// Written after the description when the form's export type equals the translated
		/// commercial text. It may be empty, as in the IB row for "Fiscale oudedagsreserve" and
		/// several VPB reserve rows. An empty code still produces a key and an output line, with
		/// nothing between its two semicolons.
		/// </summary>
		public string Unit4CodeComercieel { get; set; }
		public string Unit4CodeFiscaal { get; set; }
		/// <summary>
		/// A third code carried on each row. Some VPB rows fill only this one and leave both other
		/// codes empty, such as "Overige fiscale reserve" with its children, "Voordeel ontvoeging
		/// dochtermij/FE" and "Uitkeringen van fondswervende instellingen". Export builds its keys
		/// from Unit4CodeComercieel or Unit4CodeFiscaal.
		/// </summary>
		public string Unit4CodeFiscaalVorigJaar { get; set; }
		/// <summary>
		/// A leading "-" marks a row that subtracts the group from a parent total. The dash is
		/// stripped before the description is used as part of the output key.
		/// </summary>
		public string Omschrijving { get; set; }
	}

	public List<VertaalRecord> vertaaltabel = new List<VertaalRecord>
		{
            new VertaalRecord { LanlerixId = "0.0.0.3", Omschrijving = "Goodwill", Unit4CodeComercieel = "[TN21]", Unit4CodeFiscaal = "[TN23]", Unit4CodeFiscaalVorigJaar = "[TN24]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.0", Omschrijving = "Overige immateriele vaste activa", Unit4CodeComercieel = "[TN29]", Unit4CodeFiscaal = "[TN31]", Unit4CodeFiscaalVorigJaar = "[TN32]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.0.3", Omschrijving = "-Overige immateriele vaste activa", Unit4CodeComercieel = "[TN29]", Unit4CodeFiscaal = "[TN31]", Unit4CodeFiscaalVorigJaar = "[TN32]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.1.0", Omschrijving = "Bedrijfsgebouwen in eigen gebruik waarop wordt afgeschreven", Unit4CodeComercieel = "[TN1475]", Unit4CodeFiscaal = "[TN1359]", Unit4CodeFiscaalVorigJaar = "[TN1500]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.1.1", Omschrijving = "Machines en installaties", Unit4CodeComercieel = "[TN41]", Unit4CodeFiscaal = "[TN43]", Unit4CodeFiscaalVorigJaar = "[TN44]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.1", Omschrijving = "Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN59]", Unit4CodeFiscaalVorigJaar = "[TN60]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.1.0", Omschrijving = "-Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN59]", Unit4CodeFiscaalVorigJaar = "[TN60]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.1.1", Omschrijving = "-Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN59]", Unit4CodeFiscaalVorigJaar = "[TN60]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.2", Omschrijving = "Overige financiele vaste activa", Unit4CodeComercieel = "[TN85]", Unit4CodeFiscaal = "[TN87]", Unit4CodeFiscaalVorigJaar = "[TN88]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.3.0", Omschrijving = "Voorraden", Unit4CodeComercieel = "[TN93]", Unit4CodeFiscaal = "[TN95]", Unit4CodeFiscaalVorigJaar = "[TN96]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "0.0.3.1", Omschrijving = "Onderhanden werk", Unit4CodeComercieel = "[TN97]", Unit4CodeFiscaal = "[TN99]", Unit4CodeFiscaalVorigJaar = "[TN100]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.4.3.2", Omschrijving = "Vorderingen omzetbelasting", Unit4CodeComercieel = "[TN113]", Unit4CodeFiscaal = "[TN115]", Unit4CodeFiscaalVorigJaar = "[TN116]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.4.0", Omschrijving = "Handelsdebiteuren", Unit4CodeComercieel = "[TN117]", Unit4CodeFiscaal = "[TN119]", Unit4CodeFiscaalVorigJaar = "[TN120]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.4", Omschrijving = "Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN139]", Unit4CodeFiscaalVorigJaar = "[TN140]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.4.0", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN139]", Unit4CodeFiscaalVorigJaar = "[TN140]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.4.3.2", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN139]", Unit4CodeFiscaalVorigJaar = "[TN140]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.0.5", Omschrijving = "Effecten", Unit4CodeComercieel = "[TN145]", Unit4CodeFiscaal = "[TN147]", Unit4CodeFiscaalVorigJaar = "[TN148]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "0.0.6", Omschrijving = "Liquide middelen", Unit4CodeComercieel = "[TN157]", Unit4CodeFiscaal = "[TN159]", Unit4CodeFiscaalVorigJaar = "[TN160]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "0.1.1", Omschrijving = "Fiscale oudedagsreserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "[TN211]", Unit4CodeFiscaalVorigJaar = "[TN212]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "0.1.0", Omschrijving = "Ondernemingsvermogen excl.fisc.reserve", Unit4CodeComercieel = "[TN225]", Unit4CodeFiscaal = "[TN227]", Unit4CodeFiscaalVorigJaar = "[TN228]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "0.1.5.4", Omschrijving = "Garantievoorziening", Unit4CodeComercieel = "[TN241]", Unit4CodeFiscaal = "[TN243]", Unit4CodeFiscaalVorigJaar = "[TN244]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.5", Omschrijving = "Overige voorzieningen", Unit4CodeComercieel = "[TN261]", Unit4CodeFiscaal = "[TN263]", Unit4CodeFiscaalVorigJaar = "[TN264]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.5.4", Omschrijving = "-Overige voorzieningen", Unit4CodeComercieel = "[TN261]", Unit4CodeFiscaal = "[TN263]", Unit4CodeFiscaalVorigJaar = "[TN264]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.6.1", Omschrijving = "Schulden aan kredietinstellingen", Unit4CodeComercieel = "[TN281]", Unit4CodeFiscaal = "[TN283]", Unit4CodeFiscaalVorigJaar = "[TN284]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.6", Omschrijving = "Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN271]", Unit4CodeFiscaalVorigJaar = "[TN272]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.6.1", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN271]", Unit4CodeFiscaalVorigJaar = "[TN272]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.6", Omschrijving = "Schulden aan leveranciers en handelskredieten", Unit4CodeComercieel = "[TN285]", Unit4CodeFiscaal = "[TN287]", Unit4CodeFiscaalVorigJaar = "[TN288]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.7.2", Omschrijving = "Omzetbelasting", Unit4CodeComercieel = "[TN309]", Unit4CodeFiscaal = "[TN311]", Unit4CodeFiscaalVorigJaar = "[TN312]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.7.10", Omschrijving = "Loonbelasting en premies volksverzekeringen", Unit4CodeComercieel = "[TN301]", Unit4CodeFiscaal = "[TN303]", Unit4CodeFiscaalVorigJaar = "[TN304]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7", Omschrijving = "Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN319]", Unit4CodeFiscaalVorigJaar = "[TN320]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.6", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN319]", Unit4CodeFiscaalVorigJaar = "[TN320]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.7.2", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN319]", Unit4CodeFiscaalVorigJaar = "[TN320]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "0.1.7.7.10", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN319]", Unit4CodeFiscaalVorigJaar = "[TN320]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.0", Omschrijving = "Netto-omzet", Unit4CodeComercieel = "[TN329]", Unit4CodeFiscaal = "[TN331]", Unit4CodeFiscaalVorigJaar = "[TN332]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.1", Omschrijving = "Wijz. in voorraden gereed product/onderh. werk", Unit4CodeComercieel = "[TN333]", Unit4CodeFiscaal = "[TN335]", Unit4CodeFiscaalVorigJaar = "[TN336]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.3", Omschrijving = "Geactiveerde productie voor het eigen bedrijf", Unit4CodeComercieel = "[TN337]", Unit4CodeFiscaal = "[TN339]", Unit4CodeFiscaalVorigJaar = "[TN340]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0", Omschrijving = "Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN379]", Unit4CodeFiscaalVorigJaar = "[TN380]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.0", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN379]", Unit4CodeFiscaalVorigJaar = "[TN380]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.1", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN379]", Unit4CodeFiscaalVorigJaar = "[TN380]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.0.3", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN379]", Unit4CodeFiscaalVorigJaar = "[TN380]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.1.0", Omschrijving = "Kosten van grond- en hulpstoffen, ink.pr verkopen", Unit4CodeComercieel = "[TN385]", Unit4CodeFiscaal = "[TN387]", Unit4CodeFiscaalVorigJaar = "[TN388]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.1.1", Omschrijving = "Kosten van grond- en hulpstoffen, ink.pr verkopen", Unit4CodeComercieel = "[TN385]", Unit4CodeFiscaal = "[TN387]", Unit4CodeFiscaalVorigJaar = "[TN388]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.1.2", Omschrijving = "Kosten uitbesteed werk en andere externe kosten", Unit4CodeComercieel = "[TN389]", Unit4CodeFiscaal = "[TN391]", Unit4CodeFiscaalVorigJaar = "[TN392]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.3.0", Omschrijving = "Lonen en salarissen", Unit4CodeComercieel = "[TN401]", Unit4CodeFiscaal = "[TN403]", Unit4CodeFiscaalVorigJaar = "[TN404]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.3.1", Omschrijving = "Sociale lasten", Unit4CodeComercieel = "[TN405]", Unit4CodeFiscaal = "[TN407]", Unit4CodeFiscaalVorigJaar = "[TN408]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.3.2", Omschrijving = "Pensioenlasten", Unit4CodeComercieel = "[TN409]", Unit4CodeFiscaal = "[TN411]", Unit4CodeFiscaalVorigJaar = "[TN412]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.3.3", Omschrijving = "Overige personeelskosten", Unit4CodeComercieel = "[TN413]", Unit4CodeFiscaal = "[TN415]", Unit4CodeFiscaalVorigJaar = "[TN416]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.0.3", Omschrijving = "Goodwill, consessie, vergunningen en intellectuele eigendom", Unit4CodeComercieel = "[TN425]", Unit4CodeFiscaal = "[TN427]", Unit4CodeFiscaalVorigJaar = "[TN428]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.0.2", Omschrijving = "Goodwill, consessie, vergunningen en intellectuele eigendom", Unit4CodeComercieel = "[TN425]", Unit4CodeFiscaal = "[TN427]", Unit4CodeFiscaalVorigJaar = "[TN428]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.0", Omschrijving = "Overige immateriële vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN439]", Unit4CodeFiscaalVorigJaar = "[TN440]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.0.3", Omschrijving = "-Overige immateriële vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN439]", Unit4CodeFiscaalVorigJaar = "[TN440]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.0.2", Omschrijving = "-Overige immateriële vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN439]", Unit4CodeFiscaalVorigJaar = "[TN440]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "1.4.1.0", Omschrijving = "Gebouwen en terreinen", Unit4CodeComercieel = "[TN1480]", Unit4CodeFiscaal = "[TN1361]", Unit4CodeFiscaalVorigJaar = "[TN1505]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.1.1", Omschrijving = "Machines en installaties", Unit4CodeComercieel = "[TN433]", Unit4CodeFiscaal = "[TN435]", Unit4CodeFiscaalVorigJaar = "[TN436]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.1", Omschrijving = "Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN447]", Unit4CodeFiscaalVorigJaar = "[TN448]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.1.0", Omschrijving = "-Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN447]", Unit4CodeFiscaalVorigJaar = "[TN448]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.4.1.1", Omschrijving = "-Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN447]", Unit4CodeFiscaalVorigJaar = "[TN448]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.5", Omschrijving = "Waarderingsverandering van materiële en immateriële vaste activa", Unit4CodeComercieel = "[TN899]", Unit4CodeFiscaal = "[TN901]", Unit4CodeFiscaalVorigJaar = "[TN902]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.6", Omschrijving = "Bijzondere waarderingsverandering van vlottende activa", Unit4CodeComercieel = "[TN903]", Unit4CodeFiscaal = "[TN905]", Unit4CodeFiscaalVorigJaar = "[TN906]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.2", Omschrijving = "Autokosten en transportkosten", Unit4CodeComercieel = "[TN469]", Unit4CodeFiscaal = "[TN471]", Unit4CodeFiscaalVorigJaar = "[TN472]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.0", Omschrijving = "Huisvestingskosten", Unit4CodeComercieel = "[TN473]", Unit4CodeFiscaal = "[TN475]", Unit4CodeFiscaalVorigJaar = "[TN476]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.1", Omschrijving = "Onderhoud overige materiele vaste activa", Unit4CodeComercieel = "[TN477]", Unit4CodeFiscaal = "[TN479]", Unit4CodeFiscaalVorigJaar = "[TN480]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.4", Omschrijving = "Verkoopkosten", Unit4CodeComercieel = "[TN481]", Unit4CodeFiscaal = "[TN483]", Unit4CodeFiscaalVorigJaar = "[TN484]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7", Omschrijving = "Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN511]", Unit4CodeFiscaalVorigJaar = "[TN512]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.2", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN511]", Unit4CodeFiscaalVorigJaar = "[TN512]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.0", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN511]", Unit4CodeFiscaalVorigJaar = "[TN512]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.1", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN511]", Unit4CodeFiscaalVorigJaar = "[TN512]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.7.4", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN511]", Unit4CodeFiscaalVorigJaar = "[TN512]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.9.0", Omschrijving = "Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN359]", Unit4CodeFiscaalVorigJaar = "[TN360]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.9.0.3", Omschrijving = "-Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN359]", Unit4CodeFiscaalVorigJaar = "[TN360]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.9.0.3", Omschrijving = "Opbrengsten van rente op banktegoeden", Unit4CodeComercieel = "[TN353]", Unit4CodeFiscaal = "[TN355]", Unit4CodeFiscaalVorigJaar = "[TN356]", AangifteType = TypeAangifte.IB }, 
            new VertaalRecord { LanlerixId = "1.10.0", Omschrijving = "Waardeverandering van vorderingen", Unit4CodeComercieel = "[TN497]", Unit4CodeFiscaal = "[TN499]", Unit4CodeFiscaalVorigJaar = "[TN500]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.10.1", Omschrijving = "Waardeverandering van vorderingen", Unit4CodeComercieel = "[TN497]", Unit4CodeFiscaal = "[TN499]", Unit4CodeFiscaalVorigJaar = "[TN500]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.10.2", Omschrijving = "Waardeverandering van effecten", Unit4CodeComercieel = "[TN895]", Unit4CodeFiscaal = "[TN897]", Unit4CodeFiscaalVorigJaar = "[TN898]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.10.3", Omschrijving = "Waardeverandering van effecten", Unit4CodeComercieel = "[TN895]", Unit4CodeFiscaal = "[TN897]", Unit4CodeFiscaalVorigJaar = "[TN898]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.9.1", Omschrijving = "Kosten van schulden, rentelasten,soortgelijke kst", Unit4CodeComercieel = "[TN493]", Unit4CodeFiscaal = "[TN495]", Unit4CodeFiscaalVorigJaar = "[TN496]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.14.0", Omschrijving = "Overige buitengewone baten", Unit4CodeComercieel = "[TN521]", Unit4CodeFiscaal = "[TN523]", Unit4CodeFiscaalVorigJaar = "[TN524]", AangifteType = TypeAangifte.IB },
            new VertaalRecord { LanlerixId = "1.14.1", Omschrijving = "Overige buitengewone lasten", Unit4CodeComercieel = "[TN549]", Unit4CodeFiscaal = "[TN551]", Unit4CodeFiscaalVorigJaar = "[TN552]", AangifteType = TypeAangifte.IB },

            new VertaalRecord { LanlerixId = "0.0.0.3", Omschrijving = "Goodwill", Unit4CodeComercieel = "[TN21]", Unit4CodeFiscaal = "[TN22]", Unit4CodeFiscaalVorigJaar = "[TN23]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.0", Omschrijving = "Overige immateriele vaste activa", Unit4CodeComercieel = "[TN29]", Unit4CodeFiscaal = "[TN30]", Unit4CodeFiscaalVorigJaar = "[TN31]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.0.3", Omschrijving = "-Overige immateriele vaste activa", Unit4CodeComercieel = "[TN29]", Unit4CodeFiscaal = "[TN30]", Unit4CodeFiscaalVorigJaar = "[TN31]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.1.0", Omschrijving = "Bedrijfsgebouwen in eigen gebruik waarop wordt afgeschreven", Unit4CodeComercieel = "[TN1475]", Unit4CodeFiscaal = "[TN1495]", Unit4CodeFiscaalVorigJaar = "[TN1359]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.1.1", Omschrijving = "Machines en installaties", Unit4CodeComercieel = "[TN41]", Unit4CodeFiscaal = "[TN42]", Unit4CodeFiscaalVorigJaar = "[TN43]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.1", Omschrijving = "Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN58]", Unit4CodeFiscaalVorigJaar = "[TN59]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.1.0", Omschrijving = "-Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN58]", Unit4CodeFiscaalVorigJaar = "[TN59]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.1.1", Omschrijving = "-Overige materiele vaste activa", Unit4CodeComercieel = "[TN57]", Unit4CodeFiscaal = "[TN58]", Unit4CodeFiscaalVorigJaar = "[TN59]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.0", Omschrijving = "Deelnemingen", Unit4CodeComercieel = "[TN69]", Unit4CodeFiscaal = "[TN70]", Unit4CodeFiscaalVorigJaar = "[TN71]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.1", Omschrijving = "Langlopende vorderingen op groepmij", Unit4CodeComercieel = "[TN73]", Unit4CodeFiscaal = "[TN74]", Unit4CodeFiscaalVorigJaar = "[TN75]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.2", Omschrijving = "Langlopende vorderingen op participanten/mij waarin wordt deelgenomen", Unit4CodeComercieel = "[TN77]", Unit4CodeFiscaal = "[TN78]", Unit4CodeFiscaalVorigJaar = "[TN79]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2", Omschrijving = "Overige financiele vaste activa", Unit4CodeComercieel = "[TN85]", Unit4CodeFiscaal = "[TN86]", Unit4CodeFiscaalVorigJaar = "[TN87]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.0", Omschrijving = "-Overige financiele vaste activa", Unit4CodeComercieel = "[TN85]", Unit4CodeFiscaal = "[TN86]", Unit4CodeFiscaalVorigJaar = "[TN87]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.1", Omschrijving = "-Overige financiele vaste activa", Unit4CodeComercieel = "[TN85]", Unit4CodeFiscaal = "[TN86]", Unit4CodeFiscaalVorigJaar = "[TN87]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.2.2", Omschrijving = "-Overige financiele vaste activa", Unit4CodeComercieel = "[TN85]", Unit4CodeFiscaal = "[TN86]", Unit4CodeFiscaalVorigJaar = "[TN87]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.3.0", Omschrijving = "Voorraden", Unit4CodeComercieel = "[TN93]", Unit4CodeFiscaal = "[TN94]", Unit4CodeFiscaalVorigJaar = "[TN95]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.3.1", Omschrijving = "Onderhanden werk", Unit4CodeComercieel = "[TN97]", Unit4CodeFiscaal = "[TN98]", Unit4CodeFiscaalVorigJaar = "[TN99]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.3.2", Omschrijving = "Vorderingen omzetbelasting", Unit4CodeComercieel = "[TN113]", Unit4CodeFiscaal = "[TN114]", Unit4CodeFiscaalVorigJaar = "[TN115]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.0", Omschrijving = "Handelsdebiteuren", Unit4CodeComercieel = "[TN117]", Unit4CodeFiscaal = "[TN118]", Unit4CodeFiscaalVorigJaar = "[TN119]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.1", Omschrijving = "Deelnemingen/gel.maatschappijen", Unit4CodeComercieel = "[TN125]", Unit4CodeFiscaal = "[TN126]", Unit4CodeFiscaalVorigJaar = "[TN127]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.2", Omschrijving = "Aandeelhouders/participanten", Unit4CodeComercieel = "[TN121]", Unit4CodeFiscaal = "[TN122]", Unit4CodeFiscaalVorigJaar = "[TN123]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4", Omschrijving = "Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN138]", Unit4CodeFiscaalVorigJaar = "[TN139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.3.2", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN138]", Unit4CodeFiscaalVorigJaar = "[TN139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.0", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN138]", Unit4CodeFiscaalVorigJaar = "[TN139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.1", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN138]", Unit4CodeFiscaalVorigJaar = "[TN139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.4.2", Omschrijving = "-Overige vorderingen", Unit4CodeComercieel = "[TN137]", Unit4CodeFiscaal = "[TN138]", Unit4CodeFiscaalVorigJaar = "[TN139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.5", Omschrijving = "Effecten", Unit4CodeComercieel = "[TN145]", Unit4CodeFiscaal = "[TN146]", Unit4CodeFiscaalVorigJaar = "[TN147]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.0.6", Omschrijving = "Liquide middelen", Unit4CodeComercieel = "[TN157]", Unit4CodeFiscaal = "[TN158]", Unit4CodeFiscaalVorigJaar = "[TN159]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.0", Omschrijving = "Gestort en opgevraagd kapitaal", Unit4CodeComercieel = "[TN169]", Unit4CodeFiscaal = "[TN170]", Unit4CodeFiscaalVorigJaar = "[TN171]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.1", Omschrijving = "Agio", Unit4CodeComercieel = "[TN177]", Unit4CodeFiscaal = "[TN178]", Unit4CodeFiscaalVorigJaar = "[TN179]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.2", Omschrijving = "Herwaarderingsreserve", Unit4CodeComercieel = "[TN181]", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.3", Omschrijving = "Wettelijke en statutaire reserve", Unit4CodeComercieel = "[TN185]", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.4", Omschrijving = "Wettelijke en statutaire reserve", Unit4CodeComercieel = "[TN185]", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.5", Omschrijving = "Winstreserves", Unit4CodeComercieel = "[TN189]", Unit4CodeFiscaal = "[TN190]", Unit4CodeFiscaalVorigJaar = "[TN191]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2", Omschrijving = "Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.0", Omschrijving = "-Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.1", Omschrijving = "-Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.2", Omschrijving = "-Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.3", Omschrijving = "-Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.2.5", Omschrijving = "-Overige fiscale reserve", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN223]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.5.4", Omschrijving = "Garantievoorziening", Unit4CodeComercieel = "[TN241]", Unit4CodeFiscaal = "[TN242]", Unit4CodeFiscaalVorigJaar = "[TN243]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.5.2", Omschrijving = "Lijfrentevoorziening", Unit4CodeComercieel = "[TN245]", Unit4CodeFiscaal = "[TN246]", Unit4CodeFiscaalVorigJaar = "[TN247]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.5", Omschrijving = "Overige voorzieningen", Unit4CodeComercieel = "[TN261]", Unit4CodeFiscaal = "[TN262]", Unit4CodeFiscaalVorigJaar = "[TN263]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.5.4", Omschrijving = "-Overige voorzieningen", Unit4CodeComercieel = "[TN261]", Unit4CodeFiscaal = "[TN262]", Unit4CodeFiscaalVorigJaar = "[TN263]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.5.2", Omschrijving = "-Overige voorzieningen", Unit4CodeComercieel = "[TN261]", Unit4CodeFiscaal = "[TN262]", Unit4CodeFiscaalVorigJaar = "[TN263]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.2", Omschrijving = "Converteerbare leningen", Unit4CodeComercieel = "[TN273]", Unit4CodeFiscaal = "[TN274]", Unit4CodeFiscaalVorigJaar = "[TN275]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.3", Omschrijving = "Obligaties", Unit4CodeComercieel = "[TN277]", Unit4CodeFiscaal = "[TN278]", Unit4CodeFiscaalVorigJaar = "[TN279]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.6", Omschrijving = "Langlopende schulden groepmij", Unit4CodeComercieel = "[TN289]", Unit4CodeFiscaal = "[TN290]", Unit4CodeFiscaalVorigJaar = "[TN291]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.7", Omschrijving = "Langlopende schulden participanten/mij", Unit4CodeComercieel = "[TN293]", Unit4CodeFiscaal = "[TN294]", Unit4CodeFiscaalVorigJaar = "[TN295]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.1", Omschrijving = "Schulden aan kredietinstellingen", Unit4CodeComercieel = "[TN281]", Unit4CodeFiscaal = "[TN282]", Unit4CodeFiscaalVorigJaar = "[TN283]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6", Omschrijving = "Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.2", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.3", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.6", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.7", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.6.1", Omschrijving = "-Overige langlopende schulden", Unit4CodeComercieel = "[TN269]", Unit4CodeFiscaal = "[TN270]", Unit4CodeFiscaalVorigJaar = "[TN271]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.6", Omschrijving = "Schulden aan leveranciers en handelskredieten", Unit4CodeComercieel = "[TN285]", Unit4CodeFiscaal = "[TN286]", Unit4CodeFiscaalVorigJaar = "[TN287]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.7.2", Omschrijving = "Omzetbelasting", Unit4CodeComercieel = "[TN309]", Unit4CodeFiscaal = "[TN310]", Unit4CodeFiscaalVorigJaar = "[TN311]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.7.10", Omschrijving = "Loonheffingen", Unit4CodeComercieel = "[TN301]", Unit4CodeFiscaal = "[TN302]", Unit4CodeFiscaalVorigJaar = "[TN303]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.3", Omschrijving = "Kortlopende schulden groepmij", Unit4CodeComercieel = "[TN1511]", Unit4CodeFiscaal = "[TN1512]", Unit4CodeFiscaalVorigJaar = "[TN1513]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.4", Omschrijving = "Kortlopende schulden participanten/mij", Unit4CodeComercieel = "[TN1515]", Unit4CodeFiscaal = "[TN1516]", Unit4CodeFiscaalVorigJaar = "[TN1517]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7", Omschrijving = "Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.6", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.7.2", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.7.10", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.3", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "0.1.7.4", Omschrijving = "-Overige schulden", Unit4CodeComercieel = "[TN317]", Unit4CodeFiscaal = "[TN318]", Unit4CodeFiscaalVorigJaar = "[TN319]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.0", Omschrijving = "Netto-omzet", Unit4CodeComercieel = "[TN329]", Unit4CodeFiscaal = "[TN330]", Unit4CodeFiscaalVorigJaar = "[TN331]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.1", Omschrijving = "Wijz. in voorraden gereed product/onderh. werk", Unit4CodeComercieel = "[TN333]", Unit4CodeFiscaal = "[TN334]", Unit4CodeFiscaalVorigJaar = "[TN335]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.3", Omschrijving = "Geactiveerde productie voor het eigen bedrijf", Unit4CodeComercieel = "[TN337]", Unit4CodeFiscaal = "[TN338]", Unit4CodeFiscaalVorigJaar = "[TN339]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Subsidieregeling Agrarisch Natuurbeheer", Unit4CodeComercieel = "[TN1207]", Unit4CodeFiscaal = "[TN1208]", Unit4CodeFiscaalVorigJaar = "[TN1209]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Werk voor derden", Unit4CodeComercieel = "[TN1211]", Unit4CodeFiscaal = "[TN1212]", Unit4CodeFiscaalVorigJaar = "[TN1213]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Voergeld", Unit4CodeComercieel = "[TN1215]", Unit4CodeFiscaal = "[TN1216]", Unit4CodeFiscaalVorigJaar = "[TN1217]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0", Omschrijving = "Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN378]", Unit4CodeFiscaalVorigJaar = "[TN379]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.0", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN378]", Unit4CodeFiscaalVorigJaar = "[TN379]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.1", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN378]", Unit4CodeFiscaalVorigJaar = "[TN379]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.0.3", Omschrijving = "-Overige opbrengsten", Unit4CodeComercieel = "[TN377]", Unit4CodeFiscaal = "[TN378]", Unit4CodeFiscaalVorigJaar = "[TN379]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.1.0", Omschrijving = "Kosten van grond- en hulpstoffen, ink.pr verkopen", Unit4CodeComercieel = "[TN385]", Unit4CodeFiscaal = "[TN386]", Unit4CodeFiscaalVorigJaar = "[TN387]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.1.1", Omschrijving = "Kosten van grond- en hulpstoffen, ink.pr verkopen", Unit4CodeComercieel = "[TN385]", Unit4CodeFiscaal = "[TN386]", Unit4CodeFiscaalVorigJaar = "[TN387]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.1.2", Omschrijving = "Kosten uitbesteed werk en andere externe kosten", Unit4CodeComercieel = "[TN389]", Unit4CodeFiscaal = "[TN390]", Unit4CodeFiscaalVorigJaar = "[TN391]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.3.0", Omschrijving = "Lonen en salarissen", Unit4CodeComercieel = "[TN401]", Unit4CodeFiscaal = "[TN402]", Unit4CodeFiscaalVorigJaar = "[TN403]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.3.1", Omschrijving = "Sociale lasten", Unit4CodeComercieel = "[TN405]", Unit4CodeFiscaal = "[TN406]", Unit4CodeFiscaalVorigJaar = "[TN407]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.3.2", Omschrijving = "Pensioenlasten", Unit4CodeComercieel = "[TN409]", Unit4CodeFiscaal = "[TN410]", Unit4CodeFiscaalVorigJaar = "[TN411]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.3.3", Omschrijving = "Overige personeelskosten", Unit4CodeComercieel = "[TN413]", Unit4CodeFiscaal = "[TN414]", Unit4CodeFiscaalVorigJaar = "[TN415]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Af ontvangen uitkeringen en subsidies", Unit4CodeComercieel = "[TN417]", Unit4CodeFiscaal = "[TN418]", Unit4CodeFiscaalVorigJaar = "[TN419]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.0.3", Omschrijving = "Goodwill, consessie, vergunningen en intellectuele eigendom", Unit4CodeComercieel = "[TN425]", Unit4CodeFiscaal = "[TN426]", Unit4CodeFiscaalVorigJaar = "[TN427]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.0.2", Omschrijving = "Goodwill, consessie, vergunningen en intellectuele eigendom", Unit4CodeComercieel = "[TN425]", Unit4CodeFiscaal = "[TN426]", Unit4CodeFiscaalVorigJaar = "[TN427]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.0", Omschrijving = "Overige immateriδle vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN438]", Unit4CodeFiscaalVorigJaar = "[TN439]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.0.3", Omschrijving = "-Overige immateriδle vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN438]", Unit4CodeFiscaalVorigJaar = "[TN439]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.0.2", Omschrijving = "-Overige immateriδle vaste activa afschrijvingen", Unit4CodeComercieel = "[TN437]", Unit4CodeFiscaal = "[TN438]", Unit4CodeFiscaalVorigJaar = "[TN439]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "", Omschrijving = "Willekeurige afschrijving op bedrijfsgebouwen volgens de milieu-lijst", Unit4CodeComercieel = "[TN1478]", Unit4CodeFiscaal = "[TN1483]", Unit4CodeFiscaalVorigJaar = "[TN1353]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.1.0", Omschrijving = "Afschrijving op bedrijfsgebouwen die in eigen gebruik zijn", Unit4CodeComercieel = "[TN1480]", Unit4CodeFiscaal = "[TN1485]", Unit4CodeFiscaalVorigJaar = "[TN1361]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Afschrijving op bedrijfsgebouwen die ter beschikking zijn gesteld", Unit4CodeComercieel = "[TN1481]", Unit4CodeFiscaal = "[TN1486]", Unit4CodeFiscaalVorigJaar = "[TN1366]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Terreinen", Unit4CodeComercieel = "[TN1174]", Unit4CodeFiscaal = "[TN1175]", Unit4CodeFiscaalVorigJaar = "", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "1.4.1.1", Omschrijving = "Machines en installaties", Unit4CodeComercieel = "[TN433]", Unit4CodeFiscaal = "[TN434]", Unit4CodeFiscaalVorigJaar = "[TN435]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Productierechten", Unit4CodeComercieel = "[TN1219]", Unit4CodeFiscaal = "[TN1220]", Unit4CodeFiscaalVorigJaar = "[TN1221]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "1.4.1", Omschrijving = "Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN446]", Unit4CodeFiscaalVorigJaar = "[TN447]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.1.0", Omschrijving = "-Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN446]", Unit4CodeFiscaalVorigJaar = "[TN447]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.4.1.1", Omschrijving = "-Andere vaste bedrijfsmiddelen", Unit4CodeComercieel = "[TN445]", Unit4CodeFiscaal = "[TN446]", Unit4CodeFiscaalVorigJaar = "[TN447]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.5", Omschrijving = "Waarderingsverandering van materiδle en immateriδle vaste activa", Unit4CodeComercieel = "[TN899]", Unit4CodeFiscaal = "[TN900]", Unit4CodeFiscaalVorigJaar = "[TN901]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.6", Omschrijving = "Bijzondere waarderingsverandering van vlottende activa", Unit4CodeComercieel = "[TN903]", Unit4CodeFiscaal = "[TN904]", Unit4CodeFiscaalVorigJaar = "[TN905]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.2", Omschrijving = "Autokosten en transportkosten", Unit4CodeComercieel = "[TN469]", Unit4CodeFiscaal = "[TN470]", Unit4CodeFiscaalVorigJaar = "[TN471]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.0", Omschrijving = "Huisvestingskosten", Unit4CodeComercieel = "[TN473]", Unit4CodeFiscaal = "[TN474]", Unit4CodeFiscaalVorigJaar = "[TN475]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.1", Omschrijving = "Onderhoud overige materiele vaste activa", Unit4CodeComercieel = "[TN477]", Unit4CodeFiscaal = "[TN478]", Unit4CodeFiscaalVorigJaar = "[TN479]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.4", Omschrijving = "Verkoopkosten", Unit4CodeComercieel = "[TN481]", Unit4CodeFiscaal = "[TN482]", Unit4CodeFiscaalVorigJaar = "[TN483]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7", Omschrijving = "Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN510]", Unit4CodeFiscaalVorigJaar = "[TN511]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.2", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN510]", Unit4CodeFiscaalVorigJaar = "[TN511]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.0", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN510]", Unit4CodeFiscaalVorigJaar = "[TN511]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.1", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN510]", Unit4CodeFiscaalVorigJaar = "[TN511]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.7.4", Omschrijving = "-Andere kosten", Unit4CodeComercieel = "[TN509]", Unit4CodeFiscaal = "[TN510]", Unit4CodeFiscaalVorigJaar = "[TN511]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0.0", Omschrijving = "Opbrengsten van vorderingen op deelnemingen en gelieerde mij.", Unit4CodeComercieel = "[TN345]", Unit4CodeFiscaal = "[TN346]", Unit4CodeFiscaalVorigJaar = "[TN347]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0.1", Omschrijving = "Opbrengsten van vorderingen op aandeelhouders/participanten", Unit4CodeComercieel = "[TN349]", Unit4CodeFiscaal = "[TN350]", Unit4CodeFiscaalVorigJaar = "[TN351]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0", Omschrijving = "Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN358]", Unit4CodeFiscaalVorigJaar = "[TN359]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0.0", Omschrijving = "-Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN358]", Unit4CodeFiscaalVorigJaar = "[TN359]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0.1", Omschrijving = "-Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN358]", Unit4CodeFiscaalVorigJaar = "[TN359]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.0.3", Omschrijving = "-Opbrengsten van overige vorderingen", Unit4CodeComercieel = "[TN357]", Unit4CodeFiscaal = "[TN358]", Unit4CodeFiscaalVorigJaar = "[TN359]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "1.9.0.3", Omschrijving = "Opbrengsten van rente op banktegoeden", Unit4CodeComercieel = "[TN353]", Unit4CodeFiscaal = "[TN354]", Unit4CodeFiscaalVorigJaar = "[TN355]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "", Omschrijving = "Ontvangen dividend", Unit4CodeComercieel = "[TN369]", Unit4CodeFiscaal = "[TN370]", Unit4CodeFiscaalVorigJaar = "[TN371]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "", Omschrijving = "Kwijtscheldingswinst", Unit4CodeComercieel = "[TN1467]", Unit4CodeFiscaal = "[TN1468]", Unit4CodeFiscaalVorigJaar = "[TN1469]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "1.10.0", Omschrijving = "Waardeverandering van vorderingen", Unit4CodeComercieel = "[TN497]", Unit4CodeFiscaal = "[TN498]", Unit4CodeFiscaalVorigJaar = "[TN499]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.10.1", Omschrijving = "Waardeverandering van vorderingen", Unit4CodeComercieel = "[TN497]", Unit4CodeFiscaal = "[TN498]", Unit4CodeFiscaalVorigJaar = "[TN499]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.10.2", Omschrijving = "Waardeverandering van effecten", Unit4CodeComercieel = "[TN895]", Unit4CodeFiscaal = "[TN896]", Unit4CodeFiscaalVorigJaar = "[TN897]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.10.3", Omschrijving = "Waardeverandering van effecten", Unit4CodeComercieel = "[TN895]", Unit4CodeFiscaal = "[TN896]", Unit4CodeFiscaalVorigJaar = "[TN897]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.1.4", Omschrijving = "Kosten van schulden aan deeln. / gelieerde mijen.", Unit4CodeComercieel = "[TN485]", Unit4CodeFiscaal = "[TN486]", Unit4CodeFiscaalVorigJaar = "[TN487]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.1.5", Omschrijving = "Kosten van schulden aan aandeelhouders", Unit4CodeComercieel = "[TN489]", Unit4CodeFiscaal = "[TN490]", Unit4CodeFiscaalVorigJaar = "[TN491]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.1", Omschrijving = "Kosten van schulden, rentelasten,soortgelijke kst", Unit4CodeComercieel = "[TN493]", Unit4CodeFiscaal = "[TN494]", Unit4CodeFiscaalVorigJaar = "[TN495]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.1.4", Omschrijving = "-Kosten van schulden, rentelasten,soortgelijke kst", Unit4CodeComercieel = "[TN493]", Unit4CodeFiscaal = "[TN494]", Unit4CodeFiscaalVorigJaar = "[TN495]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.9.1.5", Omschrijving = "-Kosten van schulden, rentelasten,soortgelijke kst", Unit4CodeComercieel = "[TN493]", Unit4CodeFiscaal = "[TN494]", Unit4CodeFiscaalVorigJaar = "[TN495]", AangifteType = TypeAangifte.VPB }, 
            new VertaalRecord { LanlerixId = "", Omschrijving = "Voordeel ontvoeging dochtermij/FE", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN1131]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Boekwinst op activa", Unit4CodeComercieel = "[TN341]", Unit4CodeFiscaal = "[TN342]", Unit4CodeFiscaalVorigJaar = "[TN343]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.14.0", Omschrijving = "Overige buitengewone baten", Unit4CodeComercieel = "[TN521]", Unit4CodeFiscaal = "[TN522]", Unit4CodeFiscaalVorigJaar = "[TN523]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Afboeking herinvesteringsreserve op gekochte activa", Unit4CodeComercieel = "[TN537]", Unit4CodeFiscaal = "[TN538]", Unit4CodeFiscaalVorigJaar = "[TN539]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "", Omschrijving = "Uitkeringen van fondswervende instellingen", Unit4CodeComercieel = "", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN1139]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.14.1", Omschrijving = "Overige buitengewone lasten", Unit4CodeComercieel = "[TN549]", Unit4CodeFiscaal = "[TN550]", Unit4CodeFiscaalVorigJaar = "[TN551]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.13", Omschrijving = "Resultaat uit deelnemingen", Unit4CodeComercieel = "[TN361]", Unit4CodeFiscaal = "[TN362]", Unit4CodeFiscaalVorigJaar = "[TN363]", AangifteType = TypeAangifte.VPB },
            new VertaalRecord { LanlerixId = "1.12", Omschrijving = "Vennootschapsbelasting", Unit4CodeComercieel = "[TN7660]", Unit4CodeFiscaal = "", Unit4CodeFiscaalVorigJaar = "[TN7663]", AangifteType = TypeAangifte.VPB }
	    };

		/// <summary>
		/// The runtime type name, so a subclass reports its own name.
		/// </summary>
		public string NaamKlasse 
		{
		    // GetType() returns the runtime type, so a class derived from this export reports its
		    // own name rather than "Unit4FiscaalExport". The value is computed on every read and
		    // is not stored.
		    get { return this.GetType().Name; }
		}

		/// <summary>
		/// Overrides the base flag with a fixed value for this export. No state on this class
		/// affects it.
		/// </summary>
		public override bool IsRadioButton
		{
		    // Constant false on every read, regardless of form, relation or export type.
		    get { return false; }
		}

        /// <summary>
        /// Only usable after Formulier has been read, because formulier is null until then.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            // Delegates to the current form instead of holding a provider of its own, so the
            // validation rules are whatever the form defines.
            get
            {
                // Reads the cached field directly, not through Formulier. It neither creates a
                // form nor copies Klantrelatie onto it, and after the form is disposed it sees
                // null until Formulier is read again.
                return formulier.ValidationProvider;
            }
        }

        /// <summary>
        /// This export is offered only under the licence type yielded here.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            // An iterator getter: each enumeration runs the body afresh and produces the sequence
            // again. Nothing is cached between callers.
            get
            {
				// The sequence holds this one licence type and no other. Adding another module
				// means adding another yield return.
				yield return ConfigMgr.LicentieType.TrainingsLicentieAccountancyApp;
            }
        }

		/// <summary>
		/// Returns a constant text that differs from Id. Naam contains spaces and parentheses,
		/// while Id uses only letters, digits and underscores.
		/// </summary>
		public override string Naam
		{
			// Same value on every call, since nothing on the object feeds into it.
			get { return "Unit4 Fiscaal (Csv)"; }
		}

		/// <summary>
		/// Constant identifier kept separate from the text in Naam, so the two values can differ.
		/// Like Naam, it does not depend on any state.
		/// </summary>
		public override string Id
        {
            // Returns a fixed string that never changes between calls or instances.
            get { return "Unit4_Fiscaal_Csv"; }
        }



		/// <summary>
		/// Klantrelatie is copied onto the form on every access, so the form always reflects the
		/// relation currently set on this export.
		/// </summary>
		public override Form Formulier
		{
		    // Each read may create the form. Every read overwrites the form's Klantrelatie with
		    // the one on this export, even when the form already exists.
		    get
            {
                // The cached form is reused across reads until its Disposed event clears the
                // field. A form that was closed and disposed is never returned again.
                if (formulier == null)
                {
                    // A new form starts without this export's relation. The assignment below fills
                    // it in before the form is returned, so the caller never sees it without one.
                    formulier = new FrmUnit4FiscaalExport();
                    // The Disposed handler clears the cached reference, so a closed form is never
                    // handed out again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                // Export later reads formulier.Klantrelatie, not this.Klantrelatie. A relation
                // changed on the export after the last Formulier read therefore does not reach
                // Export until Formulier is read again.
                formulier.Klantrelatie = this.Klantrelatie;
                // The caller receives the cached instance, so two reads without a dispose in
                // between return the same form object with whatever the user entered on it.
                return formulier;
            }
		    
            
		}

		/// <summary>
		/// Clearing the field makes the next Formulier access create a new form.
		/// </summary>
		void formulier_Disposed(object sender, EventArgs e)
		{
            // ValidationProvider and Export dereference formulier directly, so once this handler
            // has run they need a fresh Formulier read first. The handler is attached once per
            // created form, when that form is made.
            formulier = null;
        }

		/// <summary>
		/// Expects Formulier to have been read first, because every step here goes through
		/// formulier.
		/// </summary>
		public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
		{
			// Without a client relation there is no source data, so nothing is written and no
			// message is shown.
			if (formulier.Klantrelatie == null) return;

			// Any legal form other than the two names listed falls through to the VPB mapping. The
			// strings must match Ondernemingsvorm exactly.
			bool IsEenmanszaak = false;
			// A C# string switch compares ordinally and case-sensitively. A null or differently
			// spelled legal form, including different capitals or spacing, matches no case and
			// leaves IsEenmanszaak false. That selects the VPB rows.
			switch (formulier.Klantrelatie.Ondernemingsvorm)
			{
				// Falls through to the VOF label, so both names share the single assignment below.
				case "Eenmanszaak":
				// Must match the stored legal-form text character for character, including the
				// parenthesised part.
				case "VOF (Vennootschap onder Firma)":
					// Sets the choice read by the row filter below, so these two legal forms use
					// the IB block of vertaaltabel.
					IsEenmanszaak = true;
					// Ends the only case. There is no default branch, so every other value keeps
					// the false set before the switch.
					break;
			}

			// Commercial output is chosen when the form's export type equals the translated
			// "COMMERCIEEL" text. Any other value gives the fiscal codes.
			bool IsCommercieel = formulier.ExportType == Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "COMMERCIEEL", "");
			// The path list is built from the relation that was copied onto the form, not from
			// this export's own Klantrelatie property.
			BronbestandPadLijst bronBestandList = new BronbestandPadLijst(formulier.Klantrelatie);
			// Must run before the indexer below, which picks one entry from the list this call
			// fills.
			bronBestandList.Inlezen();

			// Reads the source file for the period chosen on the form. The year written in the
			// header comes from this file.
			Bronbestand bronBestand = new Bronbestand(bronBestandList[formulier.GekozenPeriode]);
			// Loads the file so that DataContainersAlsPlatteLijst and Jaar hold its data. The loop
			// reads the containers, and the header reads the year after the loop.
			bronBestand.Inlezen();

			// Sums keyed by "description;code;", so every row that shares a description and a code
			// adds into one output line.
			Dictionary<string, decimal> teExporterenWaarden = new Dictionary<string, decimal>();

			// Only the rows for this declaration type are used, and they are taken in table order.
			foreach (VertaalRecord v in from x in vertaaltabel
										where x.AangifteType == (IsEenmanszaak ? TypeAangifte.IB : TypeAangifte.VPB)
										select x)
			{
				// Matches the group id case-insensitively and takes the first container found. A
				// row with no matching group is skipped and adds nothing, not even a zero.
				DataContainer dc = bronBestand.DataContainersAlsPlatteLijst.Values.FirstOrDefault(d => d.Id.Equals(v.LanlerixId, StringComparison.InvariantCultureIgnoreCase));

				// When no container matches, the row is skipped entirely. No key is created for it
				// and no zero line appears in the file, so the number of output lines depends on
				// the source data.
				if (dc != null)
				{
					// The description doubles as the start of the output key, so rows with
					// identical text and identical code merge into one line, even when they come
					// from different groups.
					string sleutel = v.Omschrijving;

					// Starts positive. The dash test and the debit/credit test below may each flip
					// it, so a row ends with a factor of 1 or -1.
					decimal factor = 1;

					// Only the first character is inspected. Substring(0, 1) needs at least one
					// character, and every Omschrijving in the table is non-empty.
					if (sleutel.Substring(0, 1) == "-")
					{
						// A "-" row subtracts the child's amount from the parent key instead of
						// adding it.
						factor = -1;
						// Drops the dash so the subtracting row lands on exactly the same key as
						// its parent row. Example: "-Andere kosten" becomes "Andere kosten" and,
						// with the same code, joins the running total started by the 1.7 row.
						sleutel = sleutel.Substring(1);
					}

					// The key ends in ";", so the amount can be appended directly. An empty code
					// gives "description;;".
					sleutel = sleutel + ";" + (IsCommercieel ? v.Unit4CodeComercieel : v.Unit4CodeFiscaal) + ";";

					// omdraaien van waarden als tegenrekening
					if (!dc.IsDebet || dc.Id.StartsWith("0.1"))
						factor = factor * (-1);


					// Repeated keys accumulate, which is how child groups are netted against their
					// parent.
					if (teExporterenWaarden.ContainsKey(sleutel))
					{
						teExporterenWaarden[sleutel] += (dc.BedragNaJournalisering * factor);
					}
					else
					{
						// The first row for a key sets its start value. The IB rows for 1.1.0 and
						// 1.1.1 share description and code, so the second row adds into the value
						// the first created here. Example: 400 and 150, both debit, give one line
						// of 550.
						teExporterenWaarden.Add(sleutel, dc.BedragNaJournalisering * factor);
					}
				}
			}

			// Progress is reported as complete once aggregation is done, before the file is
			// written.
			if (updateProgressStatus != null)
				updateProgressStatus(this, new ProgressArgs(1.0, ""));

			// Each callback is optional and checked for null on its own. Both receive 1.0 with
			// empty text before any file work starts, so a later write failure follows a report of
			// full progress.
			if (updateItemProgressStatus != null)
				updateItemProgressStatus(this, new ProgressArgs(1.0, ""));

			// Only building and writing the file is guarded. Exceptions from reading the source
			// files above are not caught here and reach the caller of Export.
			try
			{
				// Collects every output line in memory and hands them to the file writer in one
				// call. A failure while building the list means no file is written.
				List<string> TEKST = new List<string>();
				// The first line is a header with a format marker, a version and the source file's
				// year.
				TEKST.Add("Lanlerix;2.0;" + bronBestand.Jaar.ToString());

				// Writes one line per distinct key after the header, in the order the dictionary
				// enumerates them. Example: key "Voorraden;[TN95];" with 1234.5 rounds to 1234 and
				// gives "Voorraden;[TN95];1234", and -500 gives "...;-500".
				foreach (KeyValuePair<string, decimal> kvp in teExporterenWaarden)
				{
					// Math.Round with no mode rounds halves to even: 2.5 becomes 2 and 3.5 becomes
					// 4. The rounded value is then written without decimals.
					TEKST.Add(kvp.Key + Math.Round(kvp.Value, 0).ToString("0"));
				}

				// Overwrites any existing file at the chosen path, with one line per entry.
				System.IO.File.WriteAllLines(formulier.FileToSave, TEKST);

				// The completion message is shown only after the file has been written.
				MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid"), "",
								MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				// Any failure while building or writing the file shows only the exception message
				// in an error box. The method then returns normally without showing the completion
				// message, and the caller is not told that the export failed.
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
    }
}
