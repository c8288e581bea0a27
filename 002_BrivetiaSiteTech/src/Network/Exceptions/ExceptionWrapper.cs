/*
 * Holds an exception as BinaryFormatter bytes so the wrapper carries it in serializable form; the
 * getter deserializes a fresh Exception object on each read.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Brivetia.SiteTech.Network.Exceptions
{
	[Serializable]
	public class ExceptionWrapper
	{
		/// <summary>
		/// Wraps a <see cref="Exception"/> for serialization.
		/// </summary>
		public ExceptionWrapper(Exception ex)
		{
			if (ex == null)
			{
				throw new ArgumentNullException("ex");
			}

			Exception = ex;
		}

		/// <summary>
		/// XmlIgnore keeps this property out of XmlSerializer output; the content lives only in the
		/// Data bytes.
		/// </summary>
		[XmlIgnore]
		public Exception Exception
		{
			get
			{
				Exception outerException;
				using (var stream = new MemoryStream(Data))
				{
					var bf = new BinaryFormatter();
					outerException = (Exception)bf.Deserialize(stream);
				}
				return outerException;
			}
			private set
			{
				using (var stream = new MemoryStream())
				{
					var bf = new BinaryFormatter();
					bf.Serialize(stream, value);
					Data = stream.ToArray();
				}
			}
		}

		private byte[] Data;
	}
}
