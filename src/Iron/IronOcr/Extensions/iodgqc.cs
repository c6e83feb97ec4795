/*
 * Part of iodgqc: a nested ckygie helper, plus properties and methods that read and edit the
 * object list mmequu and the dictionaries mmequz and mmeqvt. The getters pgilno and pgilnq bracket
 * their work with wafyyp and wafyxm on the pgilnu context. nidldw marks entries reached from
 * mmeqvt through nidlbk and nulls the others; nidleb runs it after handing a list to
 * mmeqvj.xhujza. The loops in nidldw and nidlee start at index 1, so entry 0 is never counted or
 * changed by them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions {
	internal partial class iodgqc : iodgsl {
		public partial class ckygie{
			private int hagqgu = -1;
			private bool hagqgt;
			private System.Collections.ArrayList hagqgv;
			private readonly iodgqc hagqgw;
			private System.Collections.ArrayList hagqgx;
			private iodgmz hagqgy;
			private int hagqgz;

			/// <summary>
			/// With alht.mmequq set, it starts an empty iodgmz and takes the count jbycgu from the
			/// entry resolved by nidldc; otherwise it defers to xhujyy.
			/// </summary>
			internal ckygie(iodgqc alht){
				hagqgw=alht;
				if (alht.mmequq){
					hagqgy=new iodgmz();
					iodgpk pages=(iodgpk)iodgqc.nidldc(alht.mmequs.rrvgve(iodgph.sgoknw));
					hagqgz=pages.jbycgu;
				} else {
					this.xhujyy();
				}
			}


			/// <summary>
			/// Copies hagqgz. If the source has a hagqgx list, the list is copied and each element
			/// is passed through nidlat with the new owner alhv; otherwise hagqgy is duplicated
			/// with rbnicd.
			/// </summary>
			internal ckygie(iodgqc.ckygie alhu, iodgqc alhv){
				hagqgw=alhv;
				hagqgz=alhu.hagqgz;
				if (alhu.hagqgx!=null){
					hagqgx=new ArrayList(alhu.hagqgx);
					for (int index = 0; index < hagqgx.Count; index++ )
					{
						hagqgx[index] = iodgqc.nidlat((iodgpm)hagqgx[index], alhv);
					}
				} else {
					hagqgy=alhu.hagqgy.rbnicd();
				}
			}
		}


		public iodglm pgilng	{
			// A new iodglm is built on every read.
			get{return new iodglm(this, null);}
		}


		public iodgrd pgilnh	{
			get{
				// Built lazily, and only while mmequy is set. A missing entry returns null without
				// caching, and any exception resets mmequx to null and is swallowed, so the next
				// read tries again.
				if (mmequx==null&&mmequy){
					try{
						iodgpm entry=mmequz.rrvgve(iodgph.sgokjw);
						if (entry==null){
							return null;
						}
						mmequx=new iodgrd(this);
						mmequx .seuaxk((iodgok)nidlcz(entry));
					} catch {
						mmequx=null;
					}
				}
				return mmequx;
			}
		}


		public bool pgilni{
			get{return mmequi;}
			set{
				mmequi=value;
				if (mmequi){
					// Turning the flag on also resolves the sgolbm entry through nidlcz; the
					// result is not kept.
					nidlcz(mmeqvt.rrvgve(iodgph.sgolbm));
				}
			}
		}


		public iodgok pgilnj{
			get{return mmequz;}
		}


		public int pgilnk{
			get{return mmeqvd;}
		}


		public int pgilnl{
			private set{mmeqvv=value;}
			get{return mmeqvv;}
		}


		public Hashtable pgilnm{
			get{
				// Returns a new table on each read, empty when the dictionary is absent. Null
				// items are skipped, and keys that match after veeoyb overwrite earlier ones.
				Hashtable info=new Hashtable();
				iodgok dictionary=mmeqvt.rrvgvh(iodgph.sgokuh);
				if (dictionary==null){
					return info;
				}
				System.Collections.IEnumerator keys=dictionary.eswafc.GetEnumerator();
				try{
					while(keys.MoveNext()){
						iodgph key=(iodgph)keys.Current;
	
						iodgpm item=nidlcz(dictionary.rrvgve(key));
						if (item==null){
							continue;
						}
						string value=item.ToString();
						// Type code 3 takes its text from ymecxo and code 4 passes through veeoyb;
						// every other code keeps ToString.
						switch (item.jygrdc){
							case 3: {
								value=((iodgqs)item).ymecxo();
								break;
								
							}
							case 4: {
								value=iodgph.veeoyb(value);
								break;
								
							}
						}
						info[iodgph.veeoyb(key.ToString())]=value;
					}
				}
				finally{
					System.IDisposable disposeable=keys as System.IDisposable;
					if (disposeable!=null){
						disposeable.Dispose();
					}
				}
				return info;
			}
		}



		public bool pgilnn	{
			get{
				// True unless mmeqvc or mmequp is set. For example, both false gives true; mmeqvc
				// true gives whatever mmequh holds.
				if (!(!mmeqvc&&!mmequp)){
					return mmequh;
				}
				return true;
			}
		}


		public string pgilno	{
			get{
				var tempReadonlyContext = pgilnu;
				string result="";
				try{
					// wafyyp sits inside the try, so wafyxm runs even if it throws. Errors from
					// wafyxm are swallowed, so an error from nidlch is the one that propagates.
					tempReadonlyContext.wafyyp();
					result=this.nidlch(tempReadonlyContext);
				}
				finally{
					try{
						tempReadonlyContext.wafyxm();
					} catch {
					}
				}
				return result;
			}
		}


		public int pgilnp	{
			get{return mmeqvf;}
		}


		public byte[] pgilnq	{
			get{
				iodgpm entry=nidlcz(mmequz.rrvgve(iodgph.sgokwj));
				iodgrf stream=entry as iodgrf;
				// Returns null, without touching the context, when the resolved entry is not an
				// iodgrf.
				if (stream==null){
					return null;
				}
				var tempReadonlyContext = pgilnu;
				byte[] bytes=null;
				try{
					tempReadonlyContext.wafyyp();
					bytes=nidldg(entry as iodgrf, tempReadonlyContext);
				}
				finally{
					try{
						tempReadonlyContext.wafyxm();
					} catch {
					}
				}
				return bytes;
			}
		}


		public int pgilnr	{
			get{return mmeqvj.tiihmk;}
		}


		public char pgilns	{
			get{return mmeqvl;}
		}


		public int pgilnt	{
			get{return mmeqvm;}
		}


		public iodgrj pgilnu	{
			get{return mmeqvs.blunlr;}
		}


		public virtual int pgilnz	{
			get{return (iodgsd.mtrklp(mmequz)).apaogv;}
		}


		public bool pgilnv	{
			set{
				mmeqvr=value;
				// Each set also calls xhujyx on mmeqvj.
				mmeqvj.xhujyx();
			}
			get{return mmeqvr;}
		}


		public iodgok pgilnw	{
			get{return mmeqvt;}
		}


		public virtual int wnkkdi	{
			set{
				// Write-only: the value goes to mmequt, which is then passed to nidleh.
				mmequt.wnkkdi = value;
				this.nidleh(mmequt);
			}
		}

		public int pgilnx{
			get{return mmequu.Count;}
		}

		public void nidldv(){
			// For pages 1 to tiihmk, it drops array elements whose sgoldj equals sgolgt. Pages
			// with no array, or with elements left, get xhujzf; emptied arrays have their key
			// removed.
			mmeqvj.xhujzg();
			for(int page=1;page<=mmeqvj.tiihmk;page++){
				iodgok pageDictionary=mmeqvj.xhujzb(page);
				iodgnr annotations=pageDictionary.rrvgvf(iodgph.sgokkp);
				if (annotations==null){
					mmeqvj.xhujzf(page);
					continue;
				}
				for(int index=0;index<annotations.kghcbj;index++){
					iodgpm annotation=nidldc(annotations[index]);
					if (annotation==null||!annotation.fjqwmx()){
						continue;
					}
					iodgok annotationDictionary=(iodgok)annotation;
					if (!(iodgph.sgolgt).Equals(annotationDictionary.rrvgve(iodgph.sgoldj))){
						continue;
					}
					// The post-decrement keeps the index on the element that shifts into the gap.
					// Removing index 2 passes 2 to mbmhdw, and the loop increment returns to 2,
					// now the old index 3.
					annotations.mbmhdw(index--);								
				}
				if (annotations.mbmhdv()){
					pageDictionary.rrvgvx(iodgph.sgokkp);
				} else {
					mmeqvj.xhujzf(page);
				}
			}
			mmequz.rrvgvx(iodgph.sgokjw);
			mmeqvj.xhujzg();
		}


		public int nidldw(){
			int removed=0;
			// Example: five entries with 0, 1 and 3 reached nulls 2 and 4 and returns 2. Entries
			// already null count too if unreached.
			var reached=new bool[mmequu.Count]; 
			if (mmequq){
				nidlbk(mmeqvt,reached);
				for(int index=1;index<reached.Length;index++){
					if (!reached[index]){
						// With mmequq set, each entry owns 11 ints in mmeqvu starting at index*11;
						// the first is set to -1 and the second to 0.
						mmeqvu[index*11]=-1;
						mmeqvu[index*11+1]=0;
						mmequu[index]=null;
						removed++;
					}
				}
			} else {
				nidlbk(mmeqvt,reached);
				for(int index=1;index<reached.Length;index++){
					if (!reached[index]){
						mmequu[index]=null;
						removed++;
					}
				}
			}
			return removed;
		}


		public void nidldx(){
			iodgok entry=mmequz.rrvgvh(iodgph.sgokze);
			if (entry==null){
				return;
			}
			entry.rrvgvx(iodgph.sgolfn);
			entry.rrvgvx(iodgph.sgolfo);
			// The dictionary is removed from mmequz once it has no keys left.
			if (entry.eswafd==0){
				mmequz.rrvgvx(iodgph.sgokze);
			}
		}


		public void nidldy(){
			mmequm=-1;
		}


		public void nidldz(){
			mmeqvj.xhujzg();
		}


		public void nidlea(string alhm){
			this.nidleb(iodgrk.pmttwo(alhm,pgilnr));
		}


		public void nidleb(ArrayList alhn){
			mmeqvj.xhujza(alhn);
			this.nidldw();
		}


		public void nidlec(int alho, byte[] alhp){
			this.nidled(alho, alhp, -1);
		}

	
		public void nidled(int alhq, byte[] alhr, int alhs){
			iodgok target=nidlcr(alhq);
			if (target==null){
				return;
			}
			iodgpm reference=target.rrvgve(iodgph.sgoknu);
			// mmeqve is reset so a -1 afterwards means nidlav chose no slot; then a null is
			// appended and its index used.
			mmeqve=-1;
			this.nidlav(reference);
			if (mmeqve==-1){
				mmequu.Add(null);
				mmeqve=mmequu.Count-1;
			}
			target.rrvgvv(iodgph.sgoknu,new iodgre(this, mmeqve));
			// nidlec reaches this with alhs set to -1.
			mmequu[mmeqve]=new iodgrf(this, alhr, alhs);
		}


		public int nidlee(){
				int renamed=0;
				for(int index=1;index<mmequu.Count;index++){
					iodgpm item=this.nidldd(index);

					if (item==null||!item.fjqwmx()){
						continue;
					} 
					iodgok font=(iodgok)item;
					if (!this.nidlbm(font, iodgph.sgolff, iodgph.sgokgs)){
						continue;
					}
					// Names from nidlbq must be at least 18 characters long, or Substring(18)
					// throws ArgumentOutOfRangeException. The first 18 are replaced by the cnvhbn
					// prefix, written back through nidlar and copied to sgoksd when a descriptor
					// exists.
					if (this.nidlbm(font, (iodgph.sgoldj), iodgph.sgolfh) ||
						this.nidlbm(font, (iodgph.sgoldj), iodgph.sgokwn) ||
						this.nidlbm(font, (iodgph.sgoldj), iodgph.sgoley)){
						string name=this.nidlbq(font);
						if (name==null){
							continue;
						}
						iodgph newName=new iodgph(iodgmb.cnvhbn()+name.Substring(18));
						font.rrvgvv(iodgph.sgoklg,newName);
						this.nidlar(index, font);
						renamed++;
						iodgok descriptor=font.rrvgvh(iodgph.sgokry);
						if (descriptor==null){
							continue;
						}
						descriptor.rrvgvv(iodgph.sgoksd,newName);
						continue;
					}
					// Otherwise, only sgolfg items go on, renaming the first sgokox element and
					// also the outer item when it has a name. Each item adds at most one to the
					// count.
					if (!this.nidlbm(font, (iodgph.sgoldj), iodgph.sgolfg)){
						continue;
					}
					string baseName=this.nidlbq(font);
					iodgnr descendants=font.rrvgvf(iodgph.sgokox);
					if (descendants==null||descendants.mbmhdv()){
						continue;
					}
					iodgok descendant=descendants.mbmhdn(0);
					string descendantBaseName=this.nidlbq(descendant);
					if (descendantBaseName==null){
						continue;
					}
					// One cnvhbn call supplies the prefix for both names.
					string prefix=iodgmb.cnvhbn(); 
					if (baseName!=null){
						font.rrvgvv(iodgph.sgoklg,new iodgph(prefix+baseName.Substring(18)));
					}
					this.nidlar(index, font);
					iodgph descendantName=new iodgph(prefix+descendantBaseName.Substring(18));

					descendant.rrvgvv(iodgph.sgoklg,descendantName);
					renamed++;
					iodgok descendantDescriptor=descendant.rrvgvh(iodgph.sgokry);
					if (descendantDescriptor==null){
						continue;
					}
					descendantDescriptor.rrvgvv(iodgph.sgoksd,descendantName);			
				}
				return renamed;
		}
	}
}
