/*
 * Feedback categories and moods, from reporting a bug or making a suggestion to emotional states.
 */
namespace Lanrera.Reader.Models
{
    public enum Moods
    {
        Found_a_bug,
        Have_a_suggestion,
        Amused,
        Anxious,
        Confident,
        Confused,
        Excited,
        Frustrated,
        Happy,
        Indifferent,
        Kidding,
        Sad,
        Silly,
        Thankful,
        Unconcerned,
        Undecided,
        Unsure,
    }
}
