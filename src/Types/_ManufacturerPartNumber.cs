/*
 * Wraps a manufacturer part number string with a 50-character limit and offers three comparisons.
 * Equals is an exact match and is the one DistinctList uses. StringEquals compares after running
 * Utils.CleanManufacturerPartNumberString on both sides, and UPCsEqual compares digit runs with
 * their leading zeros dropped.
 */
using System;
using System.Text.RegularExpressions;
using WeldeMex.PriteRel.Lib;

namespace WeldeMex.PriteRel.Types
{
    public class _ManufacturerPartNumber : IEquatable<_ManufacturerPartNumber>
    {
        private string manufacturerPartNumber;

        public _ManufacturerPartNumber()
        {
        }

        /// <summary>
        /// Writes the field directly, so the 50-character check in the setter does not run here.
        /// </summary>
        public _ManufacturerPartNumber(string _manufacturerPartNumber)
        {
            manufacturerPartNumber = _manufacturerPartNumber;
        }


        public string ManufacturerPartNumber
        {
            get
            {
                return this.manufacturerPartNumber;
            }
            set
            {
                // Exactly 50 characters is accepted; a null value throws NullReferenceException on
                // Length.
                if (value.Length > 50)
                {
                    throw new Exception(
                        String.Format(
                        "Manufacturer Part Number cannot be longer than 50 characters. Current Manufacturer Part Number is:{0} length:{1}",
                            value,
                            value.Length
                        )
                    );
                }
                else
                {
                    this.manufacturerPartNumber = value;
                }

            }
        }

        public bool StringEquals( string obj)
        {
            return Utils.CleanManufacturerPartNumberString(this.manufacturerPartNumber) == Utils.CleanManufacturerPartNumberString(obj.ToString());
        }

        public bool UPCsEqual( string obj)
        {
            bool upcsEqual = false;

            string thisUPC = this.manufacturerPartNumber.ToString().Trim();
            string thatUPC = obj.ToString().Trim();

            // Both sides must contain a run of at least 10 digits; the pattern is unanchored, so
            // longer runs also match.
            if (Regex.IsMatch(thisUPC, @"\d{10,15}") && Regex.IsMatch(thatUPC, @"\d{10,15}"))
            {
                // Drops the leading zeros and keeps the trailing digits, so "00012345678905" gives
                // "12345678905".
                thisUPC = Regex.Match(thisUPC, @"0*(?<result>[1-9]\d+?)(?=\D*$)").Groups["result"].ToString().Trim();
                thatUPC = Regex.Match(thatUPC, @"0*(?<result>[1-9]\d+?)(?=\D*$)").Groups["result"].ToString().Trim();

                // An empty extraction never counts as equal, even when both sides are empty.
                if (thisUPC.Length > 0 && thisUPC == thatUPC)
                {
                    upcsEqual = true;
                }
            }

            return upcsEqual;
        }

        public override string ToString()
        {
            return this.manufacturerPartNumber.ToString();
        }

        public bool Equals(_ManufacturerPartNumber other)
        {
            // A plain ordinal comparison with no cleaning, so "ABC-1" and "abc1" differ; a null
            // other throws NullReferenceException.
            if (this.manufacturerPartNumber == other.manufacturerPartNumber)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
