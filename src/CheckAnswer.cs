/*
 * Accepts a typed answer when its first two letters, ignoring case and edge spaces, match those of
 * the first or second space-separated word of the correct answer.
 */
using System;
using UnityEngine;

public class CheckAnswer : MonoBehaviour 
{
    public static bool IsCorrect(string correctAnswer, string playerAnswer)
    {
        bool isCorrect = false;
        if(GamePlaySettings.alwaysCorrect) {
            return true;
        }
        char[] separator = {' '};
        string [] words = correctAnswer.Split(separator);
        for(int i=0; i<words.Length && i<2; i++) {
            if(Tidy(words[i]).Equals(Tidy(playerAnswer))) {
                isCorrect =  true;
                break;
            }
        }
        return isCorrect;
	}

    private static string Tidy(string text) 
    {
        string copy = text.ToUpper().Trim();
        // For example, "Mozart" and " mo" both become "MO" and match; a one-letter reply such as
        // "M" matches only a one-letter word.
        if (copy.Length <= 2)
        {
            return copy;
        }
        return copy.Substring(0, 2);
    }
}
