/*
 * Models a button-type form field whose entries in vqveyk hold its page and rectangle and supply
 * its option strings. Setters store the new value and write the field back through the yrpayi
 * editor (UpdateFormField, or SetFormFieldValue for vqveyw) only when both PdfDocumentId and the
 * editor are set. Assigning yrpayi or PdfDocumentId passes that value down to every entry, so a
 * field built offline goes live once both are attached. ydvwft picks an option by index and
 * assigns it through vqveyw, which checks it against the options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions {
	internal class xjirqk : xjirqg, xjirqh, xjirqd, xjirqz, IDocumentObject, xjirqe {
		public List<xjirqf> vqveyk { get; protected set; } = new List<xjirqf>();

		/// <summary>
		/// Rebuilt on each read from every entry's ynttul list, dropping options that are empty or
		/// only whitespace, so a list read earlier does not follow later changes.
		/// </summary>
		public List<string> vqveyl {
			get {
				return (from widget in this.vqveyk
						select widget?.ynttul).SelectMany(options => options).Where(option => option?.ToLower().Trim() != "").ToList();
			}
		}

		/// <summary>
		/// Written by ydvwfu; the vqveyw setter accepts it because "off" passes even when no option
		/// matches.
		/// </summary>
		public static string ynmqgo = "Off";

		IPdfDocumentId documentId;

		string mappingName;
		public string vqveym {
			get {
				return mappingName;
			}
			set {
				mappingName = value;
				// Without both a document id and an editor the change stays local.
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}
		xjirqt fieldFlags = xjirqt.pdciqa;
		public xjirqt vqveyn {
			get {
				return fieldFlags;
			}
			set {
				fieldFlags = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}

		public string vqveyo {
			get {
				return "PDButton";
			}
		}

		string fullName;
		public string vqveyp {
			get {
				return fullName;
			}
			protected set {
				fullName = value;
			}
		}

		int annotationFlags;
		public int vqveyq {
			get {
				return annotationFlags;
			}
			set {
				annotationFlags = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}

		string partialName;
		public string vqveyr {
			get {
				return partialName;
			}
			set {
				partialName = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}

		public string vqveyu {
			get {
				return "ButtonField";
			}
		}

		/// <summary>
		/// Toggles only bit value 2 of vqveyn and keeps the other bits: flags 5 become 7 when set
		/// to true and 5 again when set to false.
		/// </summary>
		public bool vqveys {
			get {
				return vqveyn.HasFlag( (xjirqt)2 );
			}
			set {
				if ( value ) {
					vqveyn = (xjirqt)((int)vqveyn | 2);
				} else {
					vqveyn = (xjirqt)((int)vqveyn & ~2);
				}
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}

		string toolTip;
		public string vqveyt {
			get {
				return toolTip;
			}
			set {
				toolTip = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.UpdateFormField( PdfDocumentId, this );
				}
			}
		}

		/// <summary>
		/// Options and current value are compared trimmed and lowercased; IndexOf gives -1 when the
		/// value is not an option, such as "Off". Setting selects through ydvwft with its range
		/// checks.
		/// </summary>
		public int uspnie {
			get {
				return this.vqveyl.Select( option => option.Trim().ToLower() ).ToList().IndexOf( vqveyw.Trim().ToLower() );
			}
			set {
				ydvwft( value );
			}
		}

		public xjirqu vqveyv {
			get {
				return xjirqu.pdciqb;
			}
		}

		string currentValue;
		public string vqveyw {
			get {
				return currentValue;
			}
			set {
				// With options ["Yes"], " YES " and "off" pass while "No" throws xjirdt listing
				// the options; the untrimmed value is what gets stored and sent.
				var options = vqveyl;
				var normalizedValue = value.Trim().ToLower();
				// allow setting the checkbox to off
				if ( !options.Select( option => option.Trim().ToLower() ).Contains( normalizedValue ) && normalizedValue != "on" && normalizedValue != "off" ) {
					throw new xjirdt( $"Error setting checkbox value '{value}'. The checkbox does not contain this option. Available options: '{options.Aggregate( ( first, second ) => first + ", " + second )}'" );
				}
				currentValue = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.SetFormFieldValue( PdfDocumentId, this, value );
				}
			}
		}
		xjirqy formEditor;
		public xjirqy yrpayi {
			get {
				return formEditor;
			}
			set {
				formEditor = value;
				// Every entry must implement xjirqz, or this cast throws InvalidCastException.
				foreach ( var widget in vqveyk ) {
					( (xjirqz)widget ).yrpayi = value;
				}
			}
		}

		uint objectNumber;
		public uint ObjNum {
			get {
				return objectNumber;
			}
			set {
				objectNumber = value;
			}
		}

		public IPdfDocumentId PdfDocumentId {
			get {
				return documentId;
			}
			set {
				documentId = value;
				foreach ( var widget in vqveyk ) {
					widget.PdfDocumentId = value;
				}
			}
		}

		/// <summary>
		/// Page and rectangle live on the first entry only: with no entries, reads give 0 and
		/// writes are dropped.
		/// </summary>
		public uint PageIndex {
			get {
				return vqveyk.Count == 0 ? 0 : vqveyk.First().PageIndex;
			}
			set {
				if ( vqveyk.Count != 0 ) {
					vqveyk.First().PageIndex = value;
				}
			}
		}

		public double ynttur {
			get {
				return vqveyk.Count == 0 ? 0.0 : vqveyk.First().ynttur;
			}
			set {
				if ( vqveyk.Count != 0 ) {
					vqveyk.First().ynttur = value;
				}
			}
		}

		public double ynttus {
			get {
				return vqveyk.Count == 0 ? 0.0 : vqveyk.First().ynttus;
			}
			set {
				if ( vqveyk.Count != 0 ) {
					vqveyk.First().ynttus = value;
				}
			}
		}

		public double ynttut {
			get {
				return vqveyk.Count == 0 ? 0.0 : vqveyk.First().ynttut;
			}
			set {
				if ( vqveyk.Count != 0 ) {
					vqveyk.First().ynttut = value;
				}
			}
		}

		public double ynttuu {
			get {
				return vqveyk.Count == 0 ? 0.0 : vqveyk.First().ynttuu;
			}
			set {
				if ( vqveyk.Count != 0 ) {
					vqveyk.First().ynttuu = value;
				}
			}
		}

		/// <summary>
		/// Wraps each source entry in a new xjirqc owned by this field and copies state into
		/// backing fields, so copying triggers no write-back. PdfDocumentId goes through its
		/// property and so reaches the new entries; the editor is only stored, not handed to them
		/// here.
		/// </summary>
		internal xjirqk( xjirqd source ) {
			vqveyk = source.vqveyk.Select( widget => new xjirqc( widget ) { ynttuo = this } ).Cast<xjirqf>().ToList();
			formEditor = ( (xjirqz)source ).yrpayi;
			mappingName = source.vqveym;
			fieldFlags = source.vqveyn;
			partialName = source.vqveyr;
			ObjNum = source.ObjNum;
			PdfDocumentId = source.PdfDocumentId;
			vqveyp = source.vqveyp;
			currentValue = source.vqveyw;
		}

		/// <summary>
		/// Adopts the given entries, making this field their owner and giving them the document id;
		/// with no editor yet, setters stay local.
		/// </summary>
		internal xjirqk( IPdfDocumentId pdfDocumentId, uint objNum, string name, string value, IEnumerable<xjirqf> widgets ) {
			documentId = pdfDocumentId;
			ObjNum = objNum;
			partialName = name;
			vqveyp = name;
			currentValue = value;
			vqveyk.AddRange( widgets );
			vqveyk.ForEach( widget => {
				widget.ynttuo = this;
				widget.PdfDocumentId = pdfDocumentId;
			} );
		}

		/// <summary>
		/// New field with one entry; x, y, width and height go to ynttur, ynttus, ynttut and
		/// ynttuu.
		/// </summary>
		public xjirqk( string name, string value, uint pageIndex, double x, double y, double width, double height ) {
			partialName = name;
			vqveyp = name;
			currentValue = value;
			vqveyk.Add( new xjirqc { PageIndex = pageIndex, ynttur = x, ynttus = y, ynttut = width, ynttuu = height, ynttuo = this } );
		}

		/// <param name="optionIndex">index of the option</param>
		public string ydvwft( int optionIndex = -1 ) {
			// A negative index is accepted only with a single option, which it selects: ["Yes"]
			// with no argument returns "Yes". With ["A","B"], index 1 returns "B" and index 2
			// throws.
			if ( vqveyl.Count < 1 ) {
				throw new Exception( "No options available" );
			}
			if ( vqveyl.Count > 1 && optionIndex < 0 ) {
				throw new Exception( "Cannot select an option without an index. Several options are available" );
			}
			if ( vqveyl.Count > 0 && optionIndex >= vqveyl.Count ) {
				throw new Exception( $"Cannot find option at the given index. Available options: '{vqveyl.Count}'" );
			}
			if ( optionIndex < 0 ) {
				optionIndex = 0;
			}
			vqveyw = vqveyl[optionIndex];
			return vqveyw;
		}

		/// <summary>
		/// Goes through the vqveyw setter, so the cleared value reaches the editor when attached.
		/// </summary>
		public void ydvwfu() {
			vqveyw = ynmqgo;
		}
	}
}
