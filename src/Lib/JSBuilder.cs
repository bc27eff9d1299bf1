using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace WeldeMex.PriteRel.Lib
{
	/// <summary>
	/// Builds JavaScript statements that assign server values to properties of document, each
	/// ending in ";\n".
	/// </summary>
	public static class JSBuilder
	{
		#region Class Members
		private static System.Type stringType = typeof(System.String);
		private static System.Type booleanType = typeof(System.Boolean);
		private static System.Type integerType = typeof(System.Int32);
		private static System.Type decimalType = typeof(System.Decimal);
		private static System.Type floatType = typeof(System.Single);
		private static System.Type doubleType = typeof(System.Double);
		private static System.Type byteType = typeof(System.Byte);

		/// <summary>
		/// Output is meant to sit between single or double quotes in a JavaScript string literal. A
		/// null value throws at value.Length.
		/// </summary>
		private static string EncodeString ( string value )
		{
			StringBuilder sb = new StringBuilder(value.Length);
			foreach(char c in value)
			{
				switch(c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\'': sb.Append("\\'"); break;
					case '"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if(c < 0x20 || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
						{
							sb.Append("\\u");
							sb.Append(((int)c).ToString("x4"));
						}
						else
						{
							sb.Append(c);
						}
						break;
				}
			}
			return sb.ToString();
		}

		private static string FormatValue ( object value )
		{
			if(value is bool) return ((bool)value) ? "true" : "false";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The name is appended unencoded, so callers must pass a valid JavaScript property name.
		/// </summary>
		private static void AddVariable ( StringBuilder sb, string name, string value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("='");
			sb.Append(EncodeString(value));
			sb.Append("';\n");
		}

		private static void AddVariable ( StringBuilder sb, string name, bool value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("=");
			sb.Append((value) ? "true" : "false");
			sb.Append(";\n");
		}

		private static void AddVariable ( StringBuilder sb, string name, int value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("=");
			sb.Append(value);
			sb.Append(";\n");
		}

		private static void AddVariable ( StringBuilder sb, string name, decimal value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("=");
			sb.Append(value.ToString(CultureInfo.InvariantCulture));
			sb.Append(";\n");
		}

		private static void AddVariable ( StringBuilder sb, string name, float value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("=");
			sb.Append(value.ToString(CultureInfo.InvariantCulture));
			sb.Append(";\n");
		}

		private static void AddVariable ( StringBuilder sb, string name, double value )
		{
			sb.Append("document.");
			sb.Append(name);
			sb.Append("=");
			sb.Append(value.ToString(CultureInfo.InvariantCulture));
			sb.Append(";\n");
		}

		/// <summary>
		/// Generates a variable setter.
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="value">Variable value</param>
		/// <returns>Builds and returns a string that sets the value.</returns>
		public static string SetVariables(string name, string value)
		{
			StringBuilder sb = new StringBuilder();
			AddVariable(sb, name, value);
			return sb.ToString();
		}

		/// <summary>
		/// Generates a variable setter.
		/// </summary>
		/// <param name="pairs">Variable name/value pairs</param>
		/// <returns>Builds and returns a string that sets the value.</returns>
		public static string SetVariables(IDictionary<string, string> pairs)
		{
			StringBuilder sb = new StringBuilder();
			foreach(KeyValuePair<string, string> pair in pairs)
			{
				AddVariable(sb, pair.Key, pair.Value);
			}
			return sb.ToString();
		}

		/// <summary>
		/// A single numeric argument to the JavaScript Array constructor sets the length instead of
		/// adding an element. So a lone number is written afterwards as an index
		/// assignment. For example, {5} gives "document.x=new Array();" followed by
		/// "document.x[0]=5;".
		/// </summary>
		private static void AddArray ( StringBuilder sb, string name, object[] values )
		{
			bool hasMinLengthValue = false;

			sb.Append("document.");
			sb.Append(name);
			sb.Append("=new Array(");

			// An empty array gives "new Array();". A null element throws at GetType.
			int len = values.Length;
			for(int i=0; i<len; i++)
			{
				object value = values[i];
				if(i > 0) sb.Append(',');

				System.Type type = value.GetType();
				if(type == typeof(string))
				{
					sb.Append('\'');
					sb.Append(EncodeString((string)value));
					sb.Append('\'');
				}
				else
				{
					if(len == 1 && (type == typeof(int) || type == typeof(double) || type == typeof(decimal) || type == typeof(float) || type == typeof(byte) || type == typeof(long)))
					{
						hasMinLengthValue = true;
						// Skipping here leaves the constructor call empty. The value is emitted
						// after the closing parenthesis.
						continue;
					}

					sb.Append(FormatValue(value));
				}
			}

			sb.Append(");\n");

			if(hasMinLengthValue)
			{
				sb.Append("document.");
				sb.Append(name);
				sb.Append("[0]=");
				sb.Append(FormatValue(values[0]));
				sb.Append(";\n");
			}
		}

		/// <summary>
		/// Generates an array setter.
		/// </summary>
		/// <param name="name">Array name</param>
		/// <param name="values">Array values</param>
		/// <returns>Builds and returns a string that sets the array.</returns>
		public static string SetArray(string name, object[] values)
		{
			StringBuilder sb = new StringBuilder();
			AddArray(sb, name, values);
			return sb.ToString();
		}

		/// <summary>
		/// Generates a variable setter of any type.
		/// </summary>
		/// <param name="pairs">Variable name/value pairs</param>
		/// <returns>Builds and returns a string that sets the value.</returns>
		public static string SetVariables(IDictionary<string, object> pairs)
		{
			StringBuilder sb = new StringBuilder();
			foreach(KeyValuePair<string, object> pair in pairs)
			{
				// A null value throws at GetType. The type must match exactly, so derived or other
				// types fall through to the exception.
				System.Type type = pair.Value.GetType();
				if(type == stringType)
				{
					AddVariable(sb, pair.Key, (string)pair.Value);
				}
				else if(type == booleanType)
				{
					AddVariable(sb, pair.Key, (bool)pair.Value);
				}
				else if(type == integerType)
				{
					AddVariable(sb, pair.Key, (int)pair.Value);
				}
				else if(type == decimalType)
				{
					AddVariable(sb, pair.Key, (decimal)pair.Value);
				}
				else if(type == floatType)
				{
					AddVariable(sb, pair.Key, (float)pair.Value);
				}
				else if(type == doubleType)
				{
					AddVariable(sb, pair.Key, (double)pair.Value);
				}
				else if(type == byteType)
				{
					// A byte is widened to int so it reuses the int overload and prints as a plain
					// number.
					AddVariable(sb, pair.Key, (int)((byte)pair.Value));
				}
				else if(type.IsArray)
				{
					// The elements are copied into an object[], boxing those of a value-type array
					// such as int[], and each element is then formatted by AddArray.
					AddArray(sb, pair.Key, new System.Collections.ArrayList((Array)pair.Value).ToArray());
				}
				else
				{
					throw new ArgumentException("The accapted value types are only strings or arrays.");
				}
			}
			return sb.ToString();
		}
		#endregion
	}
}
