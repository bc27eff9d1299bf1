/*
 * Builds bracketed log prefixes that tag a name and its values with a fixed "PS" marker and the
 * entry assembly's name. That name is looked up once and then cached in a static field.
 */
using System.Reflection;
using System.Text;

namespace WeldeMex.PriteRel.Lib
{
    public static class LogExtensions
    {
        private static string _applicationName;
        private static string ApplicationName
        {
            get
            {
                if (string.IsNullOrEmpty(_applicationName))
                {
                    _applicationName = Assembly.GetEntryAssembly().GetName().Name;
                }
                return _applicationName;
            }
        }

        /// <summary>
        /// Produces "[PS-&lt;app&gt;-&lt;name&gt; v1 v2]" with null values written as empty text,
        /// so "Fetch".DescribeMeta(12, null) gives "[PS-&lt;app&gt;-Fetch 12 ]".
        /// </summary>
        public static string DescribeMeta(this string name, params object[] values )
        {
            var delimiter = " ";

            var builder = new StringBuilder();

            builder.Append( "[" );
            builder.Append( "PS" ); 
            builder.Append( "-" );

            builder.Append( ApplicationName );
            builder.Append( "-" );

            builder.Append( name );
            builder.Append( delimiter );

            for ( var i = 0; i < values.Length; i++ )
            {
                builder.Append( values[ i ] ?? string.Empty );
                if ( i < values.Length - 1 )
                {
                    builder.Append( delimiter );
                }
            }

            builder.Append( "]" );

            return builder.ToString();
        }
    }
}
