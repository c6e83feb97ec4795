/*
 * Walks a tlqabh collection cell by cell, row by row. It fetches one row at a time through qrv and
 * turns each column's slice into a new tlqahf bound to the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqahg : IEnumerator<tlqaoh<byte>>, IDisposable, IEnumerator
	{
		private readonly tlqabh collection;

		private readonly int height;

		private readonly int width;

		/// <summary>
		/// Bytes of the current row, laid out as collection.yayrfm bytes per column.
		/// </summary>
		private byte[] rowBuffer;

		private int column;

		private int row;

		public tlqahg(tlqabh collection, int width, int height)
		{
			this.collection = collection;
			this.height = height;
			this.width = width;
			Reset();
		}

		object IEnumerator.Current => Current;

		public tlqaoh<byte> Current
		{
			get
			{
				// column stays -1 after Reset until the first MoveNext.
				if (column == -1)
				{
					return null;
				}
				byte[] array = new byte[collection.yayrfm];
				Array.Copy(rowBuffer, column * collection.yayrfm, array, tlqbmv.cxgscu(1), collection.yayrfm);
				// Each read gives a new instance over a copied slice, so writes through it reach
				// the collection through its binding, not through rowBuffer.
				return tlqahf.Create(collection, column, row, array);
			}
		}

		public void Dispose()
		{
		}

		public bool MoveNext()
		{
			column = column + tlqbmv.cxgscu(0);
			if (column == width)
			{
				row += tlqbmv.cxgscu(0);
				column = tlqbmv.cxgscu(1);
				LoadRow();
			}
			if (row < height)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			// Once the rows run out, the position is clamped to the last cell so Current stays
			// readable.
			column = width - tlqbmv.cxgscu(0);
			row = height - tlqbmv.cxgscu(0);
			return tlqbmv.cxgscu(1) != 0;
		}

		public void Reset()
		{
			column = -1;
			row = tlqbmv.cxgscu(1);
			LoadRow();
		}

		private void LoadRow()
		{
			// Past the last row nothing is fetched, and the previous buffer is kept.
			if (row < height)
			{
				rowBuffer = collection.qrv(tlqbmv.cxgscu(1), row, width, tlqbmv.cxgscu(0));
			}
		}
	}
}
