namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Implements tlpzmw as a sealed, stateless adapter: every member except wprnme passes its
    /// arguments unchanged, in the same order, to one static member of tlpzmy and returns that
    /// member's result untouched. No argument is validated and no result is checked here, so any
    /// zero pointer, error code or exception from tlpzmy reaches the caller as-is.
    /// </summary>
    internal sealed class tlpzmz : tlpzmw
    {
       /// <summary>
       /// The level and index select what bgruvp works on, and the two raw pointers are passed
       /// through without inspection; a zero nint result is returned unchanged rather than turned
       /// into an exception.
       /// </summary>
       public nint wprnky( System.Runtime.InteropServices.HandleRef handle,tlpzmh level ,int index ,nint firstPointer,nint secondPointer)
        {
                return tlpzmy.bgruvp(handle,level,index,firstPointer,secondPointer);    
        }
       public nint wprnkz( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruvq(handle);    
        }
       /// <summary>
       /// Void forwards such as this one give the caller no result to check, so any failure can
       /// only surface as an exception thrown by tlpzmy.bgruvr.
       /// </summary>
       public void wprnla( System.Runtime.InteropServices.HandleRef handle)
        {
            tlpzmy.bgruvr(handle);    
        }
       /// <summary>
       /// This is one of the few members that need no handle, so it can be called before any
       /// HandleRef exists.
       /// </summary>
       public nint wprnlb()
        {
                return tlpzmy.bgruvs();    
        }
       public void wprnlc( System.Runtime.InteropServices.HandleRef handle)
        {
            tlpzmy.bgruvt(handle);    
        }
       /// <summary>
       /// C# requires the callee to assign every out parameter, so the four values here are exactly
       /// what bgruvu wrote. scriptName comes back as a raw nint, not a string, so the caller has
       /// to convert it.
       /// </summary>
       public int wprnld( System.Runtime.InteropServices.HandleRef handle,out int orientation,out float orientationConfidence,out nint scriptName, out float scriptConfidence)
        {
                return tlpzmy.bgruvu(handle,out orientation,out orientationConfidence,out scriptName,out scriptConfidence);    
        }
       /// <summary>
       /// The int and double lookups share the same name-plus-out shape but forward to different
       /// targets (bgruvv and bgruvw), so the overload the caller picks decides which native value
       /// type is read.
       /// </summary>
       public int wprnle( System.Runtime.InteropServices.HandleRef handle,string name,out int value)
        {
                return tlpzmy.bgruvv(handle,name,out value);    
        }
       public int wprnlf( System.Runtime.InteropServices.HandleRef handle,string name,out double value)
        {
                return tlpzmy.bgruvw(handle,name,out value);    
        }
       public nint wprnlg( System.Runtime.InteropServices.HandleRef handle,int value)
        {
                return tlpzmy.bgruvx(handle,value);    
        }
       public nint wprnlh( System.Runtime.InteropServices.HandleRef handle,int value)
        {
                return tlpzmy.bgruvy(handle,value);    
        }
       public nint wprnli( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruvz(handle);    
        }
       /// <summary>
       /// This has the same signature as wprnle but forwards to bgruwa instead of bgruvv, so
       /// swapping the two calls changes which callee runs even though the compiler accepts either.
       /// </summary>
       public int wprnlj( System.Runtime.InteropServices.HandleRef handle,string name,out int value)
        {
                return tlpzmy.bgruwa(handle,name,out value);    
        }
       public nint wprnlk( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwb(handle);    
        }
       /// <summary>
       /// Returns a tlpzmi value, the same type that wprnly accepts for the same kind of handle.
       /// </summary>
       public tlpzmi wprnll( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwc(handle);    
        }
       public nint wprnlm( System.Runtime.InteropServices.HandleRef handle,string name)
        {
                return tlpzmy.bgruwd(handle,name);    
        }
       public nint wprnln( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwe(handle);    
        }
       public void wprnlo( System.Runtime.InteropServices.HandleRef handle,string name)
        {
         tlpzmy.bgruwf(handle,name);    
        }
       public string wprnlp( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwg(handle);    
        }
       public void wprnlq( System.Runtime.InteropServices.HandleRef handle,string name)
        {
          tlpzmy.bgruwh(handle,name);    
        }
       public nint wprnlr( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwi(handle);    
        }
       /// <summary>
       /// The array counts are passed separately from the arrays and are not compared with their
       /// lengths here, so the caller must keep configCount equal to configFiles.Length and
       /// variableCount equal to the shared length of variableNames and variableValues.
       /// </summary>
       public int wprnls( System.Runtime.InteropServices.HandleRef handle,string dataPath,string language,int engineMode,string[] configFiles,int configCount,string[] variableNames,string[] variableValues,nuint variableCount,bool onlyNonDebugParams)
        {
                return tlpzmy.bgruwj(handle,dataPath,language,engineMode,configFiles,configCount,variableNames,variableValues,variableCount,onlyNonDebugParams);    
        }
       public int wprnlt( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruwk(handle);    
        }
       /// <summary>
       /// Takes two handles; their order is kept as given, so swapping handle and other changes
       /// what bgruwl receives.
       /// </summary>
       public int wprnlu( System.Runtime.InteropServices.HandleRef handle,System.Runtime.InteropServices.HandleRef other)
        {
                return tlpzmy.bgruwl(handle,other);    
        }
       /// <summary>
       /// Has the same (handle, name, nint) shape as wprnma on the same name-plus-value pattern,
       /// but the two forward to different targets (bgruwm here, bgruwr there).
       /// </summary>
       public int wprnlv( System.Runtime.InteropServices.HandleRef handle,string name,nint value)
        {
                return tlpzmy.bgruwm(handle,name,value);    
        }
       public void wprnlw( System.Runtime.InteropServices.HandleRef handle,System.Runtime.InteropServices.HandleRef other)
        {
            tlpzmy.bgruwn(handle,other);    
        }
       public void wprnlx( System.Runtime.InteropServices.HandleRef handle,string name)
        {
            tlpzmy.bgruwo(handle,name);    
        }
       public void wprnly( System.Runtime.InteropServices.HandleRef handle,tlpzmi mode)
        {
            tlpzmy.bgruwp(handle,mode);    
        }
       /// <summary>
       /// The region is given as left, top, width and height, while wprnmf and wprnmi report left,
       /// top, right and bottom. Converting between them means computing width as right minus left:
       /// left 10 and right 50 give width 40.
       /// </summary>
       public void wprnlz( System.Runtime.InteropServices.HandleRef handle,int left,int top,int width,int height)
        {
         tlpzmy.bgruwq(handle,left,top,width,height);    
        }
       public int wprnma( System.Runtime.InteropServices.HandleRef handle,string name,nint value)
        {
                return tlpzmy.bgruwr(handle,name,value);    
        }
       /// <summary>
       /// wprnmb, wprnmc and wprnmd take a bare nint instead of a HandleRef, so no managed object
       /// travels with the pointer and no check is made on which pointer is passed.
       /// </summary>
       public void wprnmb( nint pointer)
        {
         tlpzmy.bgruws(pointer);    
        }
       public void wprnmc( nint pointer)
        {
         tlpzmy.bgruwt(pointer);
        }
       public void wprnmd( nint pointer)
        {
         tlpzmy.bgruwu(pointer);    
        }
       /// <summary>
       /// This is the only member that adds logic: it reads a string from bgruwv and substitutes a
       /// fallback when that result is null.
       /// </summary>
       public string wprnme()
        {
                    string version = tlpzmy.bgruwv();
                // The ternary maps null to 0 and any other string to 1, so only a null result
                // takes the fallback branch; a non-null value is returned exactly as received.
                if ((version == null ? 0 : 1) == 0)
                {
                    // The fallback text is produced at run time by tlqbmy.cxgscu from a fixed
                    // encoded argument and key; it is not a literal readable here.
                    version = tlqbmy.cxgscu("\uECC9\uECD3\uECCD", 0xEC7C);
                }
                return version;
        }
       /// <summary>
       /// Like wprnmi, this reports a box as four edges for the given level; the int result comes
       /// straight from the callee, and the out values are whatever it assigned.
       /// </summary>
       public int wprnmf( System.Runtime.InteropServices.HandleRef handle,tlpzmh level,out int left,out int top,out int right,out int bottom)
        {
                return tlpzmy.bgruww(handle,level,out left,out top,out right,out bottom);    
        }
       public void wprnmg( System.Runtime.InteropServices.HandleRef handle)
        {
         tlpzmy.bgruwx(handle);    
        }
       /// <summary>
       /// The enum value from bgruwy is returned directly, with no mapping between enum types at
       /// this layer.
       /// </summary>
       public DynamicTesseract.PolyBlockType wprnmh( System.Runtime.InteropServices.HandleRef handle)
        {
                    return tlpzmy.bgruwy(handle);    
        }
       public int wprnmi( System.Runtime.InteropServices.HandleRef handle,tlpzmh level,out int left,out int top,out int right,out int bottom)
        {
                return tlpzmy.bgruwz(handle,level,out left,out top,out right,out bottom);    
        }
       public nint wprnmj( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxa(handle);    
        }
       public void wprnmk( System.Runtime.InteropServices.HandleRef handle)
        {
         tlpzmy.bgruxb(handle);    
        }
       public nint wprnml( System.Runtime.InteropServices.HandleRef handle,tlpzmh level)
        {
                return tlpzmy.bgruxc(handle,level);    
        }
       /// <summary>
       /// padding and originalImage are forwarded with the level, and left and top come back as out
       /// values alongside the returned nint, so the caller receives both the pointer and its
       /// position from one call.
       /// </summary>
       public nint wprnmm( System.Runtime.InteropServices.HandleRef handle,tlpzmh level,int padding,System.Runtime.InteropServices.HandleRef originalImage,out int left,out int top)
        {
                return tlpzmy.bgruxd(handle,level,padding,originalImage,out left,out top);    
        }
       public int wprnmn( System.Runtime.InteropServices.HandleRef handle,tlpzmh level)
        {
                return tlpzmy.bgruxe(handle,level);    
        }
       public int wprnmo( System.Runtime.InteropServices.HandleRef handle,tlpzmh level,tlpzmh element)
        {
                return tlpzmy.bgruxf(handle,level,element);    
        }
       public int wprnmp( System.Runtime.InteropServices.HandleRef handle,tlpzmh level)
        {
                return tlpzmy.bgruxg(handle,level);    
        }
       /// <summary>
       /// Returns nothing directly; all four results arrive through typed out parameters (tlpzmg,
       /// tlpzmn, tlpzmm and a float), so the caller reads them only after the call returns.
       /// </summary>
       public void wprnmq( System.Runtime.InteropServices.HandleRef handle,out tlpzmg orientation,out tlpzmn writingDirection,out tlpzmm textLineOrder,out float deskewAngle)
        {
            tlpzmy.bgruxh(handle,out orientation,out writingDirection,out textLineOrder,out deskewAngle);    
        }
       public nint wprnmr( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxi(handle);    
        }
       public void wprnms( System.Runtime.InteropServices.HandleRef handle)
        {
            tlpzmy.bgruxj(handle);    
        }
       public float wprnmt( System.Runtime.InteropServices.HandleRef handle,tlpzmh level)
        {
                return tlpzmy.bgruxk(handle,level);    
        }
       /// <summary>
       /// The returned nint and the eight out values all come from the single bgruxl call, so they
       /// describe the same state of the handle.
       /// </summary>
       public nint wprnmu( System.Runtime.InteropServices.HandleRef handle,out bool isBold,out bool isItalic,out bool isUnderlined,out bool isMonospace,out bool isSerif,out bool isSmallCaps,out int pointSize,out int fontId)
        {
                return tlpzmy.bgruxl(handle,out isBold,out isItalic,out isUnderlined,out isMonospace,out isSerif,out isSmallCaps,out pointSize,out fontId);    
        }
       public bool wprnmv( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxm(handle);    
        }
       public bool wprnmw( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxn(handle);    
        }
       public nint wprnmx( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxo(handle);    
        }
       public bool wprnmy( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxp(handle);    
        }
       public bool wprnmz( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxq(handle);    
        }
       public bool wprnna( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxr(handle);    
        }
       public nint wprnnb( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxs(handle);    
        }
       public nint wprnnc( System.Runtime.InteropServices.HandleRef handle,tlpzmh level)
        {
                return tlpzmy.bgruxt(handle,level);    
        }
       public nint wprnnd( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxu(handle);    
        }
       public void wprnne( System.Runtime.InteropServices.HandleRef handle)
        {
            tlpzmy.bgruxv(handle);    
        }
       public int wprnnf( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxw(handle);    
        }
       public nint wprnng( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxx(handle);    
        }
       public float wprnnh( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruxy(handle);    
        }
       public int wprnni( System.Runtime.InteropServices.HandleRef handle,string text)
        {
                return tlpzmy.bgruxz(handle,text);    
        }
       /// <summary>
       /// wprnnj through wprnno take a path instead of a handle and return a raw nint from the
       /// matching tlpzmy member; the path string is not checked for existence or format here.
       /// </summary>
       public nint wprnnj(string path)
        {
                return tlpzmy.bgruya(path);    
        }
       public nint wprnnk(string path)
        {
                return tlpzmy.bgruyb(path);    
        }
       public nint wprnnl(string path,int value)
        {
                return tlpzmy.bgruyc(path,value);    
        }
       /// <summary>
       /// image is a raw nint and format a plain int, both passed through without range or null
       /// checks.
       /// </summary>
       public nint wprnnm(string path,nint image,int format)
        {
                return tlpzmy.bgruyd(path,image,format);    
        }
       public nint wprnnn(string path)
        {
                return tlpzmy.bgruye(path);    
        }
       public nint wprnno(string path)
        {
                return tlpzmy.bgruyf(path);    
        }
       public void wprnnp( System.Runtime.InteropServices.HandleRef handle)
        {
         tlpzmy.bgruyg(handle);    
        }
       public void wprnnq( System.Runtime.InteropServices.HandleRef handle,System.Runtime.InteropServices.HandleRef other)
        {
            tlpzmy.bgruyh(handle,other);    
        }
       public nint wprnnr( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruyi(handle);    
        }
       /// <summary>
       /// Mixes a HandleRef with a raw nint; only the first argument carries a managed wrapper with
       /// it.
       /// </summary>
       public int wprnns( System.Runtime.InteropServices.HandleRef handle,nint pointer)
        {
                return tlpzmy.bgruyj(handle,pointer);    
        }
       public int wprnnt( System.Runtime.InteropServices.HandleRef handle,System.Runtime.InteropServices.HandleRef other)
        {
                return tlpzmy.bgruyk(handle,other);    
        }
       public int wprnnu( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruyl(handle);    
        }
       public nint wprnnv( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruym(handle);    
        }
       public nint wprnnw( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruyn(handle);    
        }
       /// <summary>
       /// The final forward follows the same pattern as the rest: one argument in, the int result
       /// of bgruyo returned unchanged.
       /// </summary>
       public int wprnnx( System.Runtime.InteropServices.HandleRef handle)
        {
                return tlpzmy.bgruyo(handle);
        }
    }
}
