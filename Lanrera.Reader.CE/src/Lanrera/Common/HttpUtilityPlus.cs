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
            string[] pair = name.Split(new[] { '=' }, 2);

            // The first '=' splits name from value; "a" with no '=' goes under
            // HttpValueCollection.Null, keeping only its text.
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
