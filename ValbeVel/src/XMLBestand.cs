using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ValbeVel
{
	/// <summary>
	/// XML file that can be loaded, saved and validated against an optional XSD.
	/// </summary>
	public class XMLBestand : Bestand
	{
		private StringBuilder foutmeldingBijValidatie;
		protected XDocument documentInhoud;
		private String padnaamXSDValidatieBestand;

		public override String Klassenaam { get { return "XMLBestand"; } }

		[XmlIgnore]
		public XDocument Inhoud { get { return documentInhoud; } set { documentInhoud = value; } }

		public String PadnaamXSDValidatieBestand { get { return padnaamXSDValidatieBestand; } }

		/// <summary>
		/// Collects every validation message instead of throwing, so one pass reports all schema
		/// errors.
		/// </summary>
		private void AfhandelenXMLValidatiefouten(object sender, ValidationEventArgs e)
			{
			if (foutmeldingBijValidatie != null)
				foutmeldingBijValidatie.Append(e.Message);
			}

		/// <summary>
		/// Geeft de waarde van alle Attributen weer die aan de zoekexpressie voldoen, zonder witruimtes en linebreaks
		/// </summary>
		/// <param name="xpathExpressie">De XPath expressie</param>
		/// <returns>De waarde van de attributen die voldoen aan de opgelegde XPath expressie</returns>
		protected Collection<String> WaardesXAttributen(String xpathExpressie)
			{
			Collection<String> waarde = new Collection<string>();

			// XPathEvaluate returns object; the cast assumes the expression selects attributes,
			// otherwise Cast throws when enumerated.
			var attributes = ((System.Collections.IEnumerable)documentInhoud.XPathEvaluate(xpathExpressie)).Cast<XAttribute>();
			foreach (var att in attributes)
				{
				// Empty values are skipped, so the result can be shorter than the number of
				// matches.
				if (!String.IsNullOrEmpty(att.Value))
					waarde.Add(att.Value.Trim(new[] { ' ', '\r', '\n' }));
				}
			return waarde;
			}

		/// <summary>
		/// Geeft de waarde weer van alle Elementen weer die aan de zoekexpressie voldoen, zonder witruimtes en linebreaks
		/// </summary>
		/// <param name="xpathExpressie">De XPath expressie</param>
		/// <returns>De waarde van de elementen die voldoen aan de opgelegde XPath expressie</returns>
		protected Collection<String> WaardesXElementen(String xpathExpressie)
			{
			Collection<String> waarde = new Collection<string>();

			var elementen = documentInhoud.XPathSelectElements(xpathExpressie);
			foreach (var ele in elementen)
				{
				if (!String.IsNullOrEmpty(ele.Value))
					waarde.Add(ele.Value.Trim(new[] { ' ', '\r', '\n' }));
				}
			return waarde;
			}

		/// <summary>
		/// Geeft de waarde van het eerste Element weer die aan de zoekexpressie voldoet, zonder witruimtes en linebreaks
		/// </summary>
		/// <param name="xpathExpressie">De XPath expressie</param>
		/// <returns>De waarde van het eerste element voldoende aan de opgelegde Xpath Expressie</returns>
		protected String WaardeEnkelXElement(String xpathExpressie)
			{
			// Stays null when nothing matches or the element is empty, so callers cannot tell
			// these cases apart.
			String waarde = null;

			var eId = documentInhoud.XPathSelectElement(xpathExpressie);
			if (eId != null && !String.IsNullOrEmpty(eId.Value))
				waarde = eId.Value.Trim(new[] { ' ', '\r', '\n' });
			return waarde;
			}

		protected XElement EnkelXElement(String xpathExpressie)
			{
			// Unlike the value helpers, this evaluates relative to Root, so paths are resolved
			// from the root element.
			return documentInhoud.Root.XPathSelectElement(xpathExpressie);
			}

		protected System.Collections.Generic.IEnumerable<XElement> XElementen(String xpathExpressie)
			{
			return documentInhoud.Root.XPathSelectElements(xpathExpressie);
			}

		public String ValideerXML()
			{
			// Without a schema path there is nothing to validate and an empty string means no
			// errors.
			if (String.IsNullOrEmpty(padnaamXSDValidatieBestand))
				return String.Empty;

			// The localized text uses @@ as the placeholder for the file path.
			String message = Taalmodule.GetInstance().Foutmelding(Klassenaam, "ValideerXML_BestandNietGevonden");
			message = message.Replace("@@", VolledigPad);

			if (!File.Exists(VolledigPad))
				throw new FileNotFoundException(message);

			// A fresh builder per call so messages from an earlier validation do not leak into
			// this result.
			foutmeldingBijValidatie = new StringBuilder();

			XmlSchemaSet schemaSet = new XmlSchemaSet();

			// The empty namespace argument makes the schema's own targetNamespace apply.
			schemaSet.Add("", padnaamXSDValidatieBestand);

			XmlReaderSettings rs = new XmlReaderSettings();
			rs.ValidationType = ValidationType.Schema;

			rs.Schemas = schemaSet;

			rs.ValidationEventHandler += new ValidationEventHandler(AfhandelenXMLValidatiefouten);

			XmlReader reader = XmlReader.Create(VolledigPad, rs);
			// Reading to the end is what triggers validation; errors arrive through the handler,
			// not as exceptions.
			do
				{
				// Niets doen
				// just parse the document
				}
			while (reader.Read());

			reader.Close();

			// Messages are concatenated without separator; empty means the file is valid.
			return foutmeldingBijValidatie.ToString();
			}

		public override void Inlezen()
			{
			try
				{
				if (!File.Exists(VolledigPad))
					{
					String message = Taalmodule.GetInstance().Foutmelding(Klassenaam, "Inlezen_BestandNietGevonden");
					message = message.Replace("@@", VolledigPad);
					throw new FileNotFoundException(message);
					}
				XmlReaderSettings leesInstellingen = new XmlReaderSettings();
				// DTDs are parsed but, with no resolver, external entities and DTDs are not
				// fetched.
				leesInstellingen.DtdProcessing = DtdProcessing.Parse;
				leesInstellingen.XmlResolver = null;
				using (XmlReader lezer = XmlReader.Create(VolledigPad, leesInstellingen))
					documentInhoud = XDocument.Load(lezer);
				}
			catch (Exception ex)
				{
				Logger.Write(VolledigPad);
				// The policy decides per exception whether it propagates; when it returns false
				// the load is swallowed and documentInhoud keeps its previous value.
				bool isBovenliggendeExceptionRethrowaardig = ExceptionPolicy.HandleException(ex, "BLL Exception");
				// Heeft event toestemming gekregen om de Exception te behandelen, kan "ex" dus opnieuw worden "throw"n
				if (isBovenliggendeExceptionRethrowaardig)
					// ex is gevuld
					throw;
				}
			}

		public override void Opslaan()
			{
			try
				{
				if (File.Exists(VolledigPad))
					{
					// Checked up front to raise a localized message instead of the framework's
					// own.
					if ((File.GetAttributes(VolledigPad) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						{
						string message = Taalmodule.GetInstance().Foutmelding(Klassenaam, "Opslaan_BestandReadOnly");
						message = message.Replace("@@", VolledigPad);
						throw new UnauthorizedAccessException(message);
						}
					}
				else if (!Directory.Exists(Path.GetDirectoryName(VolledigPad)))
					{
					Directory.CreateDirectory(Path.GetDirectoryName(VolledigPad));
					}
				documentInhoud.Save(VolledigPad);
				}
			catch (Exception ex)
				{
				bool isBovenliggendeExceptionRethrowaardig = ExceptionPolicy.HandleException(ex, "BLL Exception");
				// Heeft event toestemming gekregen om de Exception te behandelen, kan "ex" dus opnieuw worden "throw"n
				if (isBovenliggendeExceptionRethrowaardig)
					// ex is gevuld
					throw;
				}
			}

		protected XMLBestand() { }

		public XMLBestand(String volledigPadXMLBestand) : base(volledigPadXMLBestand)
			{
			padnaamXSDValidatieBestand = String.Empty;
			}

		public XMLBestand(String volledigPadXMLBestand, String padnaamXSDValidatieBestand) : this(volledigPadXMLBestand)
			{
			this.padnaamXSDValidatieBestand = padnaamXSDValidatieBestand;
			}
		}
	}
