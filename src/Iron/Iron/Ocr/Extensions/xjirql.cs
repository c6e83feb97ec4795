/*
 * Models a choice-type form field built like xjirqk: page and rectangle come from the first entry
 * in vqveyk, and setters write the field back through the yrpayi editor only when it and
 * PdfDocumentId are both set. Its option list is stored rather than derived from entries, and
 * values are not checked against it.
 */
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions {
	internal class xjirql : xjirqh, xjirqd, xjirqz, IDocumentObject, xjirqe {
		public List<xjirqf> vqveyk { get; protected set; } = new List<xjirqf>();

		/// <summary>
		/// Starts empty; none of the constructors here fill it.
		/// </summary>
		public List<string> vqveyl { get; protected set; } = new List<string>();

		xjirqy formEditor;
		public xjirqy yrpayi {
			get {
				return formEditor;
			}
			set {
				formEditor = value;
				// Each entry must implement xjirqz or the cast throws InvalidCastException.
				foreach ( var widget in vqveyk ) {
					( (xjirqz)widget ).yrpayi = value;
				}
			}
		}

		IPdfDocumentId documentId;
		public IPdfDocumentId PdfDocumentId {
			get {
				return documentId;
			}
			// Propagated so every entry shares the field's document id.
			set {
				documentId = value;
				foreach ( var widget in vqveyk ) {
					widget.PdfDocumentId = value;
				}
			}
		}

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
		xjirqt fieldFlags;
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
				return "PDChoice";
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
				return "ChoiceField";
			}
		}

		/// <summary>
		/// Toggles only bit value 2 and keeps the other bits: flags 0 become 2 when set to true and
		/// 0 again when set to false.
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
			// Only stored; unlike the other setters here, it does not write back to the editor.
			set {
				toolTip = value;
			}
		}

		public xjirqu vqveyv {
			get {
				return xjirqu.pdcilm;
			}
		}

		string currentValue;
		public string vqveyw {
			get {
				return currentValue;
			}
			// Any string is stored and sent as is; nothing is checked against vqveyl.
			set {
				currentValue = value;
				if ( PdfDocumentId != null && this.yrpayi != null ) {
					this.yrpayi.SetFormFieldValue( PdfDocumentId, this, value );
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

		/// <summary>
		/// With no entries, reads return 0 and writes are dropped.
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
		/// Copies source state into backing fields without write-back. documentId is assigned to
		/// the field directly, so the new xjirqc entries receive neither it nor the editor here.
		/// </summary>
		internal xjirql( xjirqd source ) {
			vqveyk = source.vqveyk.Select( widget => new xjirqc( widget ) { ynttuo = this } as xjirqf ).Cast<xjirqf>().ToList();
			formEditor = ( (xjirqz)source ).yrpayi;
			mappingName = source.vqveym;
			fieldFlags = source.vqveyn;
			partialName = source.vqveyr;
			ObjNum = source.ObjNum;
			documentId = source.PdfDocumentId;
			vqveyp = source.vqveyp;
			currentValue = source.vqveyw;
		}

		/// <summary>
		/// Adopts the given entries, making this field their owner and giving them the document id.
		/// </summary>
		internal xjirql( IPdfDocumentId pdfDocumentId, uint objNum, string name, string value, IEnumerable<xjirqf> widgets ) {
			documentId = pdfDocumentId;
			ObjNum = objNum;
			partialName = name;
			vqveyp = name;
			currentValue = value;
			vqveyk.AddRange( widgets );
			vqveyk.ForEach( widget => {
				widget.ynttuo = this;
				widget.PdfDocumentId = documentId;
			} );
		}

		/// <summary>
		/// One entry at the given page and rectangle; with no value given, vqveyw stays null until
		/// set.
		/// </summary>
		public xjirql( string name, uint pageIndex, double x, double y, double width, double height ) {
			partialName = name;
			vqveyp = name;
			vqveyk.Add( new xjirqc { PageIndex = pageIndex, ynttur = x, ynttus = y, ynttut = width, ynttuu = height, ynttuo = this } );
		}
	}
}
