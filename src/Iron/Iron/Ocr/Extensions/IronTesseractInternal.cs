/*
 * Two small data classes used in OCR: TextLine wraps an array of ueucsf words and builds a line's
 * text from them, and TextDetection holds an index, label, OpenCvSharp.dlt region and float score.
 * Both follow the same value-equality pattern. A virtual EqualityContract guards Equals, and
 * GetHashCode combines the same fields Equals compares. ToString hands member formatting to
 * PrintMembers, and Clone goes through a protected copy constructor. The two classes share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal class TextLine : IEquatable<TextLine>
	{
		/// <summary>
		/// The array is held by reference and no constructor copies it, so later changes to the
		/// caller's array show up in Words and Text.
		/// </summary>
		private readonly ueucsf[] _words;

		protected virtual Type EqualityContract => typeof(TextLine);

		public ueucsf[] Words => _words;

		public string Text
		{
			get
			{
				// Text is rebuilt on every read. Words are sorted by the Y of their moucog centre,
				// then by X, and joined with the separator from ueuctb.gpdtli(93422). For example,
				// centres (50,10) and (5,20) put the first word before the second even though its
				// X is larger. An empty array yields an empty string.
				return string.Join(ueuctb.gpdtli(93422), from word in Words
														 orderby word.moucog.Center.Y, word.moucog.Center.X
														 select word.moucoh);
			}
		}

		public TextLine(ueucsf[] words)
		{
			_words = words;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(ueuctb.gpdtli(93416));
			stringBuilder.Append(ueuctb.gpdtli(93432));
			// The result of PrintMembers decides whether the extra character is appended before
			// the closing one.
			if (PrintMembers(stringBuilder))
			{
				stringBuilder.Append((char)ueuctc.gpdtll(27));
			}
			stringBuilder.Append((char)ueuctc.gpdtll(53));
			return stringBuilder.ToString();
		}

		protected virtual bool PrintMembers(StringBuilder builder)
		{
			builder.Append(ueuctb.gpdtli(93380));
			// StringBuilder.Append(object) writes the array's own ToString here, not the
			// individual words.
			builder.Append(Words);
			builder.Append(ueuctb.gpdtli(93391));
			builder.Append(Text);
			return ueuctc.gpdtll(1) != 0;
		}

		public static bool operator !=(TextLine left, TextLine right)
		{
			return (left == right ? 1 : 0) == ueuctc.gpdtll(0);
		}

		public static bool operator ==(TextLine left, TextLine right)
		{
			// The identity check comes first, so two nulls or the same instance never reach
			// Equals, and a null left side is never dereferenced.
			if ((object)left != (object)right)
			{
				if ((object)left != null)
				{
					return left.Equals(right);
				}
				return ueuctc.gpdtll(0) != 0;
			}
			return ueuctc.gpdtll(1) != 0;
		}

		public override int GetHashCode()
		{
			// The words part of the hash is the array's reference hash, matching Equals, which
			// compares arrays by reference. Two lines built from separate arrays with equal
			// contents are therefore unequal.
			return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * ueuctc.gpdtll(3) + EqualityComparer<ueucsf[]>.Default.GetHashCode(_words);
		}

		public override bool Equals(object other)
		{
			return Equals(other as TextLine);
		}

		public virtual bool Equals(TextLine other)
		{
			if ((object)this != (object)other)
			{
				// Comparing EqualityContract keeps a derived type that overrides it from comparing
				// equal to a plain TextLine.
				if ((object)other != null && EqualityContract == other.EqualityContract)
				{
					return EqualityComparer<ueucsf[]>.Default.Equals(_words, other._words);
				}
				return ueuctc.gpdtll(0) != 0;
			}
			return ueuctc.gpdtll(1) != 0;
		}

		public virtual TextLine Clone()
		{
			// The clone shares the same _words array as the original, so the two compare equal.
			return new TextLine(this);
		}

		protected TextLine(TextLine original)
		{
			_words = original._words;
		}
	}
	internal class TextDetection : IEquatable<TextDetection>
	{
		private int _index;

		private string _label;

		private OpenCvSharp.dlt _region;

		private float _score;

		protected virtual Type EqualityContract => typeof(TextDetection);

		public int Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}

		public string Label
		{
			get
			{
				return _label;
			}
			set
			{
				_label = value;
			}
		}

		public OpenCvSharp.dlt Region
		{
			get
			{
				return _region;
			}
			set
			{
				_region = value;
			}
		}

		public float Score
		{
			get
			{
				return _score;
			}
			set
			{
				_score = value;
			}
		}

		public TextDetection(int index, string label, OpenCvSharp.dlt region, float score)
		{
			_index = index;
			_label = label;
			_region = region;
			_score = score;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(ueuctb.gpdtli(93320));
			stringBuilder.Append(ueuctb.gpdtli(93542));
			if (PrintMembers(stringBuilder))
			{
				stringBuilder.Append((char)ueuctc.gpdtll(27));
			}
			stringBuilder.Append((char)ueuctc.gpdtll(53));
			return stringBuilder.ToString();
		}

		protected virtual bool PrintMembers(StringBuilder builder)
		{
			builder.Append(ueuctb.gpdtli(93538));
			builder.Append(Index);
			builder.Append(ueuctb.gpdtli(93560));
			builder.Append(Label);
			builder.Append(ueuctb.gpdtli(93513));
			builder.Append(Region.ToString());
			builder.Append(ueuctb.gpdtli(93523));
			builder.Append(Score);
			return ueuctc.gpdtll(1) != 0;
		}

		public static bool operator !=(TextDetection left, TextDetection right)
		{
			return (left == right ? 1 : 0) == ueuctc.gpdtll(0);
		}

		public static bool operator ==(TextDetection left, TextDetection right)
		{
			if ((object)left != (object)right)
			{
				if ((object)left != null)
				{
					return left.Equals(right);
				}
				return ueuctc.gpdtll(0) != 0;
			}
			return ueuctc.gpdtll(1) != 0;
		}

		public override int GetHashCode()
		{
			// Every field feeds the hash. Because all four are settable, changing one after the
			// object is stored in a hashed collection changes its hash and breaks lookups.
			return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * ueuctc.gpdtll(3) + EqualityComparer<int>.Default.GetHashCode(_index)) * ueuctc.gpdtll(3) + EqualityComparer<string>.Default.GetHashCode(_label)) * ueuctc.gpdtll(3) + EqualityComparer<OpenCvSharp.dlt>.Default.GetHashCode(_region)) * ueuctc.gpdtll(3) + EqualityComparer<float>.Default.GetHashCode(_score);
		}

		public override bool Equals(object other)
		{
			return Equals(other as TextDetection);
		}

		public virtual bool Equals(TextDetection other)
		{
			if ((object)this != (object)other)
			{
				if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(_index, other._index) && EqualityComparer<string>.Default.Equals(_label, other._label) && EqualityComparer<OpenCvSharp.dlt>.Default.Equals(_region, other._region))
				{
					// EqualityComparer<float>.Default uses float.Equals, so two NaN scores compare
					// equal here, unlike with the == operator on floats.
					return EqualityComparer<float>.Default.Equals(_score, other._score);
				}
				return ueuctc.gpdtll(0) != 0;
			}
			return ueuctc.gpdtll(1) != 0;
		}

		public virtual TextDetection Clone()
		{
			return new TextDetection(this);
		}

		protected TextDetection(TextDetection original)
		{
			_index = original._index;
			_label = original._label;
			_region = original._region;
			_score = original._score;
		}

		/// <summary>
		/// This lets callers write var (index, label, region, score) = detection; the values come
		/// from the current property values.
		/// </summary>
		public void Deconstruct(out int index, out string label, out OpenCvSharp.dlt region, out float score)
		{
			index = Index;
			label = Label;
			region = Region;
			score = Score;
		}
	}

}
