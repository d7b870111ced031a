// Card rules shared by the payment processor stand-ins (Shift4Service, EConduitService): a card passes the Luhn check and has a credit limit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OutsideServices
{
    public class Cards
    {
        public string ReaderCard = "4111111111111111";
        public decimal CreditLimit = 1000m;
        public readonly Dictionary<string, decimal> Used = new Dictionary<string, decimal>();
        public readonly Dictionary<string, decimal> Gift = new Dictionary<string, decimal>();

        /// <summary>
        /// The card named by the request when it is a number, else the card at the reader.
        /// </summary>
        public string Pick(string number)
        {
            return number.Length > 0 && number.All(char.IsDigit) ? number : ReaderCard;
        }

        /// <summary>
        /// Returns the amount approved for a credit sale, 0 when declined.
        /// </summary>
        public decimal Charge(string card, decimal amount)
        {
            var left = CreditLimit - (Used.ContainsKey(card) ? Used[card] : 0);
            if (amount <= 0 || amount > left || !Luhn(card)) return 0;
            Used[card] = CreditLimit - left + amount;
            return amount;
        }

        public static bool Luhn(string card)
        {
            var sum = 0;
            for (var i = 0; i < card.Length; i++)
            {
                var digit = card[card.Length - 1 - i] - '0';
                if (i % 2 == 1) digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
                sum += digit;
            }
            return card.Length >= 12 && sum % 10 == 0;
        }

        public static string Last4(string card)
        {
            return card.Substring(Math.Max(0, card.Length - 4));
        }

        public static string Brand(string card)
        {
            if (card.StartsWith("4")) return "VISA";
            if (card.StartsWith("34") || card.StartsWith("37")) return "AMEX";
            if (card.StartsWith("5") || card.StartsWith("2")) return "MASTERCARD";
            if (card.StartsWith("6")) return "DISCOVER";
            return "OTHER";
        }
    }
}
