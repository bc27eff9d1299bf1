using System;
using System.Globalization;
using System.Threading;

namespace WeldeMex.PriteRel.Tests
{
    // Runs a block under the given current culture and puts the previous one back on Dispose.
    internal sealed class CultureScope : IDisposable
    {
        private readonly CultureInfo saved = Thread.CurrentThread.CurrentCulture;

        public CultureScope(string name)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = saved;
        }
    }
}
