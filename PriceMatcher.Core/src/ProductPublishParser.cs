/*
 * Converts a publish flag between text and bool. Only exact "Y" or "1" read as true; anything
 * else, including null, empty or lowercase "y", reads as false. Building always gives "1" or "0",
 * never "Y".
 */
namespace PriceMatcher.Core
{
    public class ProductPublishParser
    {
        public static bool ParseProductPublish(string productPublish)
        {
            bool publish = false;
            if (!string.IsNullOrEmpty(productPublish))
            switch (productPublish)
            {
                case "Y":
                case "1":
                    {
                        publish = true;
                    } break;
            }

            return publish;
        }

        public static string BuildProductPublish(bool productPublish)
        {
            if (productPublish)
                return "1";
            return "0";
        }
    }
}
