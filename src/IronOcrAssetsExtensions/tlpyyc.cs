/*
 * Builds, loads, writes and signs an XML package that holds a list of elements. Elements live in
 * one list, matched by instance or by id; BuildDocument turns them into a Signature root with one
 * PackageElement child each, optionally followed by a signature block. The save methods rebuild
 * that document and write it to a string, stream or file using the encoding, declaration and
 * indent settings. ygryxc builds the document without the signature block and either hands its
 * text to an external signer or signs its canonicalized form, while ygryxd checks the last stored
 * document. Loading parses text through a parser whose resolver raises this object's resolving
 * events.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading;
namespace IronOcr.Assets.Extensions {
internal sealed class tlpyyc :tlpytz, tlpyts, tlpytt, tlpyuh {
	private tlpyum signer;
	private List<tlpyzc> elements;
	/// <summary>
	/// Set by ygryxc or LoadXml; HasSignature treats both null and a zero-length array as no
	/// signature.
	/// </summary>
	private byte[] signature;
	/// <summary>
	/// Replaced by every save and by ygryxc, and ygryxd checks whatever is stored here, so a save
	/// after signing leaves a document that includes the signature block.
	/// </summary>
	private XDocument document;
	private EventHandler<tlpysy> referenceResolving;
	private EventHandler<tlpysz> signerResolving;
	private Encoding encoding;
	private bool includeDeclaration;
	private bool indent;
	/// <summary>
	/// Add and remove retry with CompareExchange until the field still holds the delegate read
	/// before combining, so concurrent subscribers do not overwrite each other's changes.
	/// </summary>
	public event EventHandler<tlpysy> wiwdxu {
		add {
			EventHandler<tlpysy> current = referenceResolving;
			EventHandler<tlpysy> previous;
			do {
				previous = current;
				current = Interlocked.CompareExchange(ref referenceResolving, (EventHandler<tlpysy>)Delegate.Combine(previous, value), previous);
			} while (current != previous);
		}
		remove {
			EventHandler<tlpysy> current = referenceResolving;
			EventHandler<tlpysy> previous;
			do {
				previous = current;
				current = Interlocked.CompareExchange(ref referenceResolving, (EventHandler<tlpysy>)Delegate.Remove(previous, value), previous);
			} while (current != previous);
		}
	}
	/// <summary>
	/// Uses the same lock-free retry loop as the reference event.
	/// </summary>
	public event EventHandler<tlpysz> rnxbrw {
		add {
			EventHandler<tlpysz> current = signerResolving;
			EventHandler<tlpysz> previous;
			do {
				previous = current;
				current = Interlocked.CompareExchange(ref signerResolving, (EventHandler<tlpysz>)Delegate.Combine(previous, value), previous);
			} while (current != previous);
		}
		remove {
			EventHandler<tlpysz> current = signerResolving;
			EventHandler<tlpysz> previous;
			do {
				previous = current;
				current = Interlocked.CompareExchange(ref signerResolving, (EventHandler<tlpysz>)Delegate.Remove(previous, value), previous);
			} while (current != previous);
		}
	}
	public tlpyum vraamr {
		get {
			return signer;
		}
		set {
			signer = value;
		}
	}
	public bool HasSignature {
		get {
			return signature != null && signature.Length > 0;
		}
	}
	public Encoding obnwpl {
		get {
			return encoding;
		}
		set {
			encoding =value;
		}
	}
	public bool obnwpm {
		get {
			return includeDeclaration;
		}
		set {
			includeDeclaration = value;
		}
	}
	public bool obnwpn {
		get {
			return indent;
		}
		set {
			indent = value;
		}
	}
	static tlpyyc() {
	}
	/// <summary>
	/// A null signer throws before any state is set; Initialize does not touch the signer, so the
	/// one given here is kept.
	/// </summary>
	public tlpyyc(tlpyum initialSigner) {
		if (initialSigner == null) {
			throw new ArgumentNullException("NullArgument");
		}
		vraamr = initialSigner;
		Initialize();
	}
	public tlpyyc() {
		Initialize();
	}
	/// <summary>
	/// Defaults are an empty element list, indented output and UTF-16 (Encoding.Unicode); the
	/// declaration flag keeps its default of false.
	/// </summary>
	private void Initialize() {
		elements = new System.Collections.Generic.List<tlpyzc>();
		obnwpn = true;
		obnwpl = Encoding.Unicode;
	}
	/// <summary>
	/// Returns unindented text when indenting is off or the name equals "local" in any letter case,
	/// so "LOCAL" also gives unindented output; any other name gives indented text.
	/// </summary>
	public string tfwmxc(string name) {
		if(name == null) {
			throw new ArgumentNullException(nameof(name));
		}
		if(!obnwpn || string.Equals(name,"local",StringComparison.OrdinalIgnoreCase)) {
			return fluvet(false);
		}
		return fluvet(true);
	}
	public void tfwmxb(string xml) {
		if(xml == null) {
			throw new ArgumentNullException(nameof(xml));
		}
		LoadXml(xml);
	}
	/// <summary>
	/// Copying the delegate to a local first means an unsubscribe between the null check and the
	/// call cannot lead to invoking null.
	/// </summary>
	private void OnReferenceResolving(tlpysy args) {
		EventHandler<tlpysy> handler = referenceResolving;
		if(handler != null) {
			handler(this, args);
		}
	}
	internal void fluveu(tlpysy args) {
		OnReferenceResolving(args);
	}
	private void OnSignerResolving(tlpysz args) {
		EventHandler<tlpysz> handler = signerResolving;
		if(handler != null) {
			handler(this, args);
		}
	}
	internal void fluveu(tlpysz args) {
		OnSignerResolving(args);
	}
	/// <summary>
	/// Indentation here follows the argument, not the indent property. The StringWriter subclass
	/// reports the configured encoding, so the declaration names that encoding rather than the
	/// UTF-16 a plain StringWriter reports.
	/// </summary>
	public string fluvet(bool indentOutput=true) {
		document = BuildDocument(true);
		var settings = new XmlWriterSettings();
		{
			settings.OmitXmlDeclaration=!obnwpm;
			settings.Encoding=obnwpl;
			var builder =new StringBuilder();
			settings.Indent=indentOutput;
			using (var writer = XmlWriter.Create(new tlpyyc.EncodingStringWriter(builder,obnwpl),settings))
				document.Save(writer);
			return builder.ToString();
		}
	}
	public IEnumerable<tlpyzc> ygryxb() {
		return elements;
	}
	public void fluvet(string xml) {
		if (xml == null) {
			throw new ArgumentNullException(nameof(xml));
		}
		LoadXml(xml);
	}
	/// <summary>
	/// Disposing the StreamReader also closes the stream passed in by the caller.
	/// </summary>
	public void ygrywx(Stream stream) {
		if(stream == null) {
			throw new ArgumentNullException(nameof(stream));
		}
		using (var reader = new StreamReader(stream)) {
			var xml = reader.ReadToEnd();
			LoadXml(xml);
		}
	}
	public void fluveu(string path) {
		if(path == null) {
			throw new ArgumentNullException(nameof(path));
		}
		using(var reader = new StreamReader(path)) {
			var xml = reader.ReadToEnd();
			LoadXml(xml);
		}
	}
	/// <summary>
	/// CloseOutput is false, so the caller's stream stays open after the writer is disposed.
	/// </summary>
	public void ygrywy(Stream stream) {
		if(stream == null) {
			throw new ArgumentNullException(nameof(stream));
		}
		document = BuildDocument(true);
		var settings = new XmlWriterSettings();
		{
			settings.CloseOutput=false;
			settings.OmitXmlDeclaration=!obnwpm;
			settings.Encoding=obnwpl;
			settings.Indent=obnwpn;
			using (var writer = XmlWriter.Create(stream,settings))
				document.WriteTo(writer);
		}
	}
	public void fluvev(string path) {
		if(path == null) {
			throw new ArgumentNullException(nameof(path));
		}
		document = BuildDocument(true);
		var settings = new XmlWriterSettings();
		{
			settings.OmitXmlDeclaration=!obnwpm;
			settings.Encoding=obnwpl;
			settings.Indent=obnwpn;
			using (var writer = XmlWriter.Create(path,settings))
				document.Save(writer);
		}
	}
	/// <summary>
	/// Any matching element, same instance or same id, is removed before appending, so a
	/// replacement moves to the end: adding A' with id 1 to [A(id 1), B(id 2)] gives [B, A'].
	/// </summary>
	public void ygrywz(tlpyzc element) {
		if(element == null) {
			throw new ArgumentNullException(nameof(element));
		}
		int index= IndexOfElement(element);
		if(index!= -1) {
			elements.RemoveAt(index);
		}
		elements.Add(element);
	}
	/// <summary>
	/// Removes only the first match and reports whether one was found.
	/// </summary>
	public bool ygryxa(tlpyzc element) {
		if(element == null) {
			throw new ArgumentNullException(nameof(element));
		}
		int index= IndexOfElement(element);
		if(index!= -1) {
			elements.RemoveAt(index);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Throws without a signer. The document is built without the signature block, so the signed
	/// content never includes an earlier signature.
	/// </summary>
	public void ygryxc() {
		tlpyum currentSigner = RequireSigner();
		document = BuildDocument(false);
		var externalSigner = currentSigner as tlpytm;
		// For an external signer the stored signature is read from qxspci before qim and qio are
		// called, and the method returns without canonicalizing.
		if (externalSigner != null) {
			signature = externalSigner.qxspci;
			externalSigner.qim(document.ToString());
			externalSigner.qio();
			return;
		}
		var canonicalizer = new tlpyyj();
		signature = currentSigner.vdwwbq(canonicalizer.btawmn(document));
	}
	/// <summary>
	/// Throws if the signer is missing, then if no document is stored, and only then, outside the
	/// external-signer path, if no signature is held.
	/// </summary>
	public bool ygryxd() {
		tlpyum currentSigner = RequireSigner();
		XDocument signedDocument = RequireDocument();
		if (currentSigner is tlpytm) {
			return ((tlpytm)currentSigner).qip();
		}
		byte[] signatureValue= RequireSignature();
		var canonicalizer= new tlpyyj();
		return currentSigner.vdwwbr(canonicalizer.btawmn(signedDocument),signatureValue);
	}
	/// <summary>
	/// Returns null when there is no signer, when an external signer's text is empty, or when no
	/// signature bytes are held; otherwise non-empty external text is parsed as the element.
	/// </summary>
	private XElement CreateSignatureElement() {
		if(signer == null) {
			return null;
		}
		var externalSigner = signer as tlpytm;
		if(externalSigner != null) {
			return string.IsNullOrEmpty(externalSigner.qxspci) ? null:XElement.Parse(externalSigner.qxspci);
		}
		if(signature == null) {
			return null;
		}
		var signatureElement= new XElement("ExtensionData");
		var signerElement= new XElement("Signer", new XAttribute("encoding",signer.ytxvut));
		signatureElement.Add(signerElement);
		// The writer appends to ExtensionData itself, so whatever the signer writes lands after
		// the Signer element, not inside it, and before the base64 signature.
		using (var writer= signatureElement.CreateWriter()) {
			WriteSigner(signer, writer);
		}
		signatureElement.Add(new XElement("dsigCompleteSignature", Convert.ToBase64String(signature)));
		return signatureElement;
	}
	/// <summary>
	/// Signers that do not implement tlpyzd add nothing.
	/// </summary>
	private static void WriteSigner(tlpyum source,System.Xml.XmlWriter writer) {
		var writable = source as tlpyzd;
		if(writable != null) {
			writable.vtbsso(writer);
		}
	}
	/// <summary>
	/// The root is named Signature in no namespace and only declares the xx prefix for the
	/// signature namespace, which reference attributes later use.
	/// </summary>
	private System.Xml.Linq.XDocument BuildDocument(bool includeSignature) {
		var signatureNamespace = XNamespace.Get("http://www.w3.org/2000/09/xmldsig#");
		var result = new XDocument(
			new XElement("Signature",
				new XAttribute(XNamespace.Xmlns+"xx", signatureNamespace)));
		// A null encoding gives an empty encoding name in the declaration.
		if(obnwpm) {
			result.Declaration = new XDeclaration("1.0", obnwpl?.WebName ?? string.Empty, string.Empty);
		}
		foreach(var element in elements) {
			var elementXml = CreateElementXml(result, element);
			result.Root.Add(elementXml);
		}
		if(includeSignature){
			var signatureElement= CreateSignatureElement();
			if(signatureElement != null){
				result.Root.Add(signatureElement);
			}
		}
		return result;
	}
	/// <summary>
	/// Optional values become attributes only when non-blank or present; dates are formatted with
	/// tlpyxw.ulljnq.
	/// </summary>
	private XElement CreateElementXml(XDocument owner,tlpyzc element) {
		var result= new XElement("PackageElement");
		if(!string.IsNullOrWhiteSpace(element.wxbxeh)) {
			result.Add(new XAttribute("id",element.wxbxeh));
		}
		if(element.wxbxej.HasValue) {
			result.Add(new XAttribute("datetimek",tlpyxw.ulljnq(element.wxbxej.Value)));
		}
		if(element.wxbxek.HasValue) {
			result.Add(new XAttribute("generatedOn",tlpyxw.ulljnq(element.wxbxek.Value)));
		}
		if(element.wxbxel.HasValue) {
			result.Add(new XAttribute("datetimem",tlpyxw.ulljnq(element.wxbxel.Value)));
		}
		if(!string.IsNullOrWhiteSpace(element.wxbxei)) {
			result.Add(new XAttribute("dockr",element.wxbxei));
		}
		// Each entry is parsed by tlpyzl.xmwmhf; the name attribute is always written, the other
		// three only when non-null.
		foreach(var typeName in element.wxbxeo) {
			var info= tlpyzl.xmwmhf(typeName);
			var infoElement= new XElement("AdditionalInfo");
			infoElement.Add(new XAttribute("name",info.egshjc));
			if(info.egshje != null) {
				infoElement.Add(new XAttribute("key",info.egshje));
			}
			if(info.egshjd != null) {
				infoElement.Add(new XAttribute("typeName",info.egshjd));
			}
			if(info.egshjf != null) {
				infoElement.Add(new XAttribute("assemblyName",info.egshjf));
			}
			result.Add(infoElement);
		}
		if(element.wxbxem != null) {
			var binary= element.wxbxem;
			var binaryElement= new XElement("BinarySignature");
			if(!string.IsNullOrWhiteSpace(binary.opxjng)){
				binaryElement.Add(new XAttribute("id",binary.opxjng));
			}
			if(!string.IsNullOrWhiteSpace(binary.Name)){
				binaryElement.Add(new XAttribute("name",binary.Name));
			}
			if(!string.IsNullOrWhiteSpace(binary.opxjni)){
				binaryElement.Add(new XAttribute("mimeType",binary.opxjni));
			}
			if(!string.IsNullOrWhiteSpace(binary.opxjnh)){
				binaryElement.Add(new XAttribute("fileExtension",binary.opxjnh));
			}
			if(!string.IsNullOrWhiteSpace(binary.opxjnj)){
				binaryElement.Add(new XAttribute("originalFilename",binary.opxjnj));
			}
			if(!tlpyxw.ulljnq<byte>(binary.opxjng)){
				binaryElement.Add(new XElement("FileData",Convert.ToBase64String(binary.opxjng)));
			}
			result.Add(binaryElement);
		}
		if(element.wxbxen != null) {
			var container= element.wxbxen;
			var containerElement= new XElement("Container");
			if(!string.IsNullOrWhiteSpace(container.eisrcg)){
				containerElement.Add(new XAttribute("id",container.eisrcg));
			}
			if(!string.IsNullOrWhiteSpace(container.Name)){
				containerElement.Add(new XAttribute("name",container.Name));
			}
			if(!string.IsNullOrWhiteSpace(container.eisrch)){
				containerElement.Add(new XAttribute("key",container.eisrch));
			}
			if(!string.IsNullOrWhiteSpace(container.eisrcj)){
				containerElement.Add(new XAttribute("mimeType",container.eisrcj));
			}
			if(!string.IsNullOrWhiteSpace(container.eisrci)){
				containerElement.Add(new XAttribute("format",container.eisrci));
			}
			if(!string.IsNullOrWhiteSpace(container.eisrck)){
				containerElement.Add(new XElement("FileExtension",container.eisrck));
			}
			result.Add(containerElement);
		}
		// The AdditionalInfos element is added whenever the list is non-empty, even if every entry
		// is blank and it ends up empty.
		if(element.wxbxep.Count>0) {
			var infosElement= new XElement("AdditionalInfos");
			result.Add(infosElement);
			foreach(var info in element.wxbxep) {
				if(!string.IsNullOrWhiteSpace(info)) {
					infosElement.Add(new XElement("Info",info));
				}
			}
		}
		// Each Reference is written with dockr first, so after the writer is disposed that
		// attribute sits at index 0 and is swapped for a namespaced copy: dockr="a" becomes
		// xx:dockr="a".
		if(element.wxbxes.Count>0) {
			var references= element.wxbxes;
			var referencesElement= new XElement("References");
			using(var writer= referencesElement.CreateWriter()) {
				foreach(var reference in references) {
					writer.WriteStartElement("Reference");
					writer.WriteAttributeString("dockr",reference.Name);
					if(!string.IsNullOrWhiteSpace(reference.llceok)) {
						writer.WriteAttributeString("id",reference.llceok);
					}
					if(reference.llceol.HasValue) {
						writer.WriteAttributeString("generatedOn",tlpyxw.ulljnq(reference.llceol.Value));
					}
					WriteReference(reference, writer);
					writer.WriteEndElement();
				}
			}
			// The prefix is resolved from the root built by BuildDocument, which declares xx.
			var prefixNamespace= owner.Root.GetNamespaceOfPrefix("xx");
			foreach(var referenceElement in referencesElement.Elements()) {
				var nameAttribute= referenceElement.Attribute("dockr");
				var attributes= referenceElement.Attributes().ToList();
				attributes[0]= new XAttribute(prefixNamespace+"dockr",nameAttribute.Value);
				referenceElement.ReplaceAttributes(attributes);
			}
			result.Add(referencesElement);
		}
		// Parameters with blank names are skipped, and Configuration is added only if at least one
		// parameter was written.
		if(element.wxbxeq.Count>0) {
			var parameters= element.wxbxeq;
			var configurationElement= new XElement("Configuration");
			foreach(var parameter in parameters) {
				if(!string.IsNullOrWhiteSpace(parameter.Name)){
					var parameterElement= new XElement("Parameter");
					if(!string.IsNullOrWhiteSpace(parameter.llceok)){
						parameterElement.Add(new XAttribute("id",parameter.llceok));
					}
					parameterElement.Add(new XAttribute("name",parameter.Name));
					if(parameter.llceol.HasValue) {
						parameterElement.Add(new XAttribute("generatedOn",tlpyxw.ulljnq(parameter.llceol.Value)));
					}
					if(!string.IsNullOrWhiteSpace(parameter.ciscwm)){
						parameterElement.Add(new XElement("FileExtension",parameter.ciscwm));
					}
					if(!tlpyxw.ulljnq<byte>(parameter.ciscwo)){
						parameterElement.Add(new XElement("PreProcessor",Convert.ToBase64String(parameter.ciscwo)));
					}
					if(!tlpyxw.ulljnq<byte>(parameter.ciscwn)){
						parameterElement.Add(new XElement("FileData",Convert.ToBase64String(parameter.ciscwn)));
					}
					configurationElement.Add(parameterElement);
				}
			}
			if(configurationElement.Elements().Count()>0) {
				result.Add(configurationElement);
			}
		}
		// Plugins follow the same rule: blank names are skipped, text is set only when non-empty,
		// and an empty Plugins element is dropped.
		if(element.wxbxer.Count>0) {
			var plugins= element.wxbxer;
			var pluginsElement= new XElement("Plugins");
			foreach(var plugin in plugins) {
				if(!string.IsNullOrWhiteSpace(plugin.Name)){
					var pluginElement= new XElement("Plugin");
					if(!string.IsNullOrWhiteSpace(plugin.llceok)){
						pluginElement.Add(new XAttribute("id",plugin.llceok));
					}
					pluginElement.Add(new XAttribute("name",plugin.Name));
					if(!string.IsNullOrEmpty(plugin.kxgiyo)){
						pluginElement.Value= plugin.kxgiyo;
					}
					pluginsElement.Add(pluginElement);
				}
			}
			if(pluginsElement.Elements().Count()>0) {
				result.Add(pluginsElement);
			}
		}
		return result;
	}
	/// <summary>
	/// References not implementing tlpyzd fall back to tlpyyi.ogserk; if that also gives null, the
	/// Reference element keeps only its attributes.
	/// </summary>
	private void WriteReference(tlpywr reference,XmlWriter writer) {
		var writable= reference as tlpyzd;
		if(writable == null) {
			writable= tlpyyi.ogserk(reference);
		}
		if(writable != null) {
			writable.vtbsso(writer);
		}
	}
	/// <summary>
	/// The parser's resolver forwards lookups to this object's events, so handlers must be attached
	/// before loading. The element list is replaced outright, while a signer already set is kept.
	/// </summary>
	private void LoadXml(string xml) {
		var parser = new tlpyyh(new tlpyyc.ReferenceResolver(this));
		document = parser.juswux;
		parser.wuetct(xml);
		elements = new System.Collections.Generic.List<tlpyzc>(parser.juswux);
		if(signer == null) {
			signer= parser.juswux;
		}
		signature = parser.juswux;
	}
	/// <summary>
	/// Matches first with List.IndexOf, which uses Equals, then by id; an element with a null id
	/// can match only through IndexOf.
	/// </summary>
	private int IndexOfElement(tlpyzc element) {
		if(element == null) {
			return -1;
		}
		var index= elements.IndexOf(element);
		if(index != -1) {
			return index;
		}
		if(element.wxbxeh == null) {
			return index;
		}
		for(var i= 0; i<elements.Count; i++) {
			if(elements[i].wxbxeh==element.wxbxeh) {
				return i;
			}
		}
		return index;
	}
	private tlpyum RequireSigner() {
		if(signer == null) {
			throw new InvalidOperationException("SignatureDataNotLoaded");
		}
		return signer;
	}
	private byte[] RequireSignature() {
		if(!HasSignature) {
			throw new InvalidOperationException("CanonicalizedDataNotLoaded");
		}
		return signature;
	}
	private System.Xml.Linq.XDocument RequireDocument() {
		if(document == null) {
			throw new InvalidOperationException("SignedInfoElementMustBeLoaded");
		}
		return document;
	}
	/// <summary>
	/// A plain StringWriter always reports UTF-16, so this override lets the writer report the
	/// chosen encoding.
	/// </summary>
	private sealed class EncodingStringWriter :StringWriter {
		private readonly System.Text.Encoding writerEncoding;
		public EncodingStringWriter(StringBuilder builder, Encoding encoding) : base(builder) {
			writerEncoding = encoding;
		}
		public override Encoding Encoding {
			get {
				return writerEncoding;
			}
		}
	}
	private sealed class ReferenceResolver
	:tlpyws, tlpyyg, tlpyuk, tlpyuj, tlpyui {
		private tlpyyc owner;
		public ReferenceResolver(tlpyyc owner) {
			if(owner == null) {
				throw new ArgumentNullException("NullArgument");
			}
			this.owner = owner;
		}
		/// <summary>
		/// The second argument is ignored; the lookup goes to the one-argument overload.
		/// </summary>
		public tlpywr vabohg(string name,string a) {
			return vabohg(name);
		}
		/// <summary>
		/// Raises the owner's reference event and returns whatever a handler stored in gphdow.
		/// </summary>
		public override tlpywr vabohh(string name) {
			var args = new tlpysy(name);
			owner.fluveu(args);
			return args.gphdow;
		}
		/// <summary>
		/// Raises the owner's signer event and returns whatever a handler stored in heaiem.
		/// </summary>
		public override tlpyum vabohi(string name) {
			var args = new tlpysz(name);
			owner.fluveu(args);
			return args.heaiem;
		}
	}
}
}
