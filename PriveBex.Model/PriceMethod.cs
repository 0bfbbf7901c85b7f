/*
 * Pairs a pack number with the MoneyType used for its price.
 */
using System;
namespace PriveBex.Model
{
    [Serializable]
    public class PriceMethod
    {
        public int Pack { set; get; }
        public MoneyType MoneyType { set; get; }
    }
}
