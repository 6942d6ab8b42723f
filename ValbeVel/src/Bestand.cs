/*
 * Abstract base for a file identified by its full path, where subclasses supply reading and saving
 * and can override Klassenaam.
 */
using System;
namespace ValbeVel
	{
	public abstract class Bestand
		{
		private String volledigPad;

		public abstract void Inlezen();

		public abstract void Opslaan();

		public String VolledigPad { get { return volledigPad; } set { volledigPad = value; } }

		public virtual String Klassenaam { get { return "Bestand"; } }

		/// <summary>
		/// The path stays null until it is assigned through VolledigPad.
		/// </summary>
		protected Bestand() { }

		public Bestand(String volledigPad)
			{
			this.volledigPad = volledigPad;
			}
		}
	}
