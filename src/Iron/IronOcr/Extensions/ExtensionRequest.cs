/*
 * Defines a sealed request type that builds a settings object for a given index and can produce
 * copies of itself.
 */
using IronOcr.Internal;

namespace IronOcr.Extensions
{
	sealed class ExtensionRequest : iodgqw
	{
		protected ExtensionRequest()
		{
		}

		public ExtensionRequest( iodgra source )
			: base( source )
		{
		}

		internal override iodgqr trqhqq( int index )
		{
			// Each call builds a new settings object, sets two value pairs on it, then applies the
			// index.
			iodgqr settings = new iodgqr( gagypy.pnebgf() );
			settings.rrvgvv( iodgph.sgolff, iodgph.sgolhi );
			settings.rrvgvv( iodgph.sgoldj, iodgph.sgolac );
			settings.hbbebg( index );
			return settings;
		}

		public override iodgny ysfyet
		{
			get
			{
				// Each read returns a new instance made through the parameterless constructor
				// rather than from a source, copying only these five values.
				return new ExtensionRequest()
				{
					gagyqe = gagyqe,
					gagyqa = gagyqa,
					gagyqu = gagyqu,
					gagyqt = gagyqt,
					gagyqb = gagyqb,
				};
			}
		}
	}
}
