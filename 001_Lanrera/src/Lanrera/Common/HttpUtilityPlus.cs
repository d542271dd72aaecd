using System;


namespace Lanrera.Common {
public sealed class HttpUtilityPlus {
    public static HttpValueCollection ParseQueryString(string query) {
        // Blank or null input gives null, not an empty collection.
        if (string.IsNullOrWhiteSpace(query)) {
            return null;
        }

        HttpValueCollection deck = new HttpValueCollection();

        foreach(string name  in query.Split('&')) {
            string[] pair = name.Split('=');

            // Only exactly one '=' forms a pair; "a" or "a=b=c" goes under
            // HttpValueCollection.Null, keeping only the text before the first '='.
            if (pair.Length == 2) {
                deck.Add(pair[0], pair[1]);
            } else {
                deck.Add(HttpValueCollection.Null, pair[0]);
            }

        }

        return deck;
    }
}


}
