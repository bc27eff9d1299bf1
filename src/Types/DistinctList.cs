/*
 * A list of part-number objects that adds a string only when no equal entry is already present.
 */
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Types
{
    public class DistinctList : List<_ManufacturerPartNumber>
    {
        public void AddDistinct(string item)
        {
            _ManufacturerPartNumber newMPN = new _ManufacturerPartNumber();
            newMPN.ManufacturerPartNumber = item;

            // Contains uses _ManufacturerPartNumber.Equals, an exact string match, so "ABC-1" and
            // "abc1" are both kept.
            if (!this.Contains(newMPN))
            {
                this.Add(newMPN);
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
