/*
 * A StringWriter over the caller's StringBuilder whose Encoding property reports the given
 * encoding instead of the default UTF-16.
 */
using System.IO;
using System.Text;

namespace SelroFen
{

	public class EncodingStringWriter : StringWriter
	{
		public EncodingStringWriter(StringBuilder builder, Encoding encoding) : base(builder)
		{
			_encoding = encoding;
		}

		public override Encoding Encoding
		{
			get
			{
				return _encoding;
			}
		}

		private readonly Encoding _encoding;
	}


}
