namespace Iron.Ocr.Extensions
{
	/// <summary>
	///  Runs the native recognition stages in order, with a hook after each stage.
	///  Each native handle is disposed once the result has been produced.
	/// </summary>
	internal abstract class xjirtn
    	{
    		public abstract xjirua xrisyo(xjirtq engine);

    		/// <summary>
    		/// The stages run in a set order: input, then pipeline, then processed, then result,
    		/// with each hook called before its matching override.
    		/// </summary>
    		public virtual xjirto turanz(xjirtt? settings = null, Action<xjirua> onInput = null, Action<xjirua, xjiruq> onPipeline = null, Action<xjirua> onProcessed = null, Action<xjirto> onResult = null)
    		{
    			// When no settings are passed, the wkjmbt property is used, and it defaults to the
    			// "en" language.
    			settings ??= wkjmbt;
    
    			// dispose this handle last
    			using var engine = settings.qellda();
    
    			using var input = xrisyo(engine);
    			onInput?.Invoke(input);
    			turaoa(input);
    
    			using var pipeline = input.oqeydh();
    			onPipeline?.Invoke(input, pipeline);
    			turaob(input, pipeline);
    
    			using var processed = pipeline.ggeyvb();
    			onProcessed?.Invoke(processed);
    			turaoc(processed);
    
    			// The result is never disposed here; the caller owns it and has to dispose it.
    			var result = engine.pbjvqq(processed, settings.qellct, settings.qellcu);
    			onResult?.Invoke(result);
    			turaod(processed, result);
    
    			return result;
    		}
    		public virtual void turaoa(xjirua input)
    		{ }
    		public virtual void turaob(xjirua input, xjiruq pipeline)
    		{ }
    		public virtual void turaoc(xjirua processed)
    		{ }
    		public virtual void turaod(xjirua processed, xjirto result)
    		{ }
    		public xjirtt wkjmbt { get; set; } = new xjirtt("en");
    	}
}
