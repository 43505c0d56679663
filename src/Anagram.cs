/*
 * Scrambles each space-separated word of a phrase by shuffling its uppercased letters, retrying
 * when a shuffle reproduces the word, and joins the results with double spaces; one Random
 * instance serves every call.
 */
using System;
using UnityEngine;

public class Anagram
{
    #region Instance Variables (1) 

    private System.Random rnd = new System.Random();

    #endregion Instance Variables 

    #region Constructors (1) 

    public Anagram()
    {
       

    }

    #endregion Constructors 

    #region Public Methods (1) 

    public string GetAnagram(string text)
    {
        
       string newAnagram = string.Empty;
	   		
		
		  char[] delimiter = { ' ' };
		  string[] words = text.Split(delimiter); 
  
		
			for (int j = 0;j<words.Length;j++)
			{
				string wordAnagram = string.Empty;
			
			
				// Words of one letter or none stop after one try; after ten unchanged shuffles the
				// last one is kept.
				for (int i = 0; i < 10; i ++)
				{
					wordAnagram = GetAnagramWord(words[j]);
				
					if(words[j].Length <= 1 || 
			   		!wordAnagram.Equals( words[j].ToUpper().Trim()))
						break;
				}
		
				newAnagram = newAnagram + wordAnagram + " ";
			}
		

		// Doubles each separator, so "AB CD " becomes "AB  CD  " before the final trim.
		newAnagram = newAnagram.Replace(" ","  ");
		
        return newAnagram.ToUpper().Trim();
    }

    #endregion Public Methods 

    #region Private Methods (1) 

    private string GetAnagramWord(string text)
    {
        string letters = text.ToUpper().Trim();
        string shuffled = string.Empty;
  
        while (letters.Length > 0)
        {
            // Removing the picked letter afterwards uses each letter exactly once.
            int index = rnd.Next(0, letters.Length);
            shuffled += letters[index];

            letters = letters.Substring(0, index) + 
				letters.Substring(index + 1);
        }
        shuffled = shuffled.Replace(" ","   ");
        return shuffled.Trim();
    }


	
	    #endregion Private Methods 
}
