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

    /// <summary>
    /// Shuffles each space-separated word separately; the result is uppercase with two spaces
    /// between words.
    /// </summary>
    public string GetAnagram(string text)
    {
        
       string newAnagram = string.Empty;
	   		
		
		  char[] delimiter = { ' ' };
		  string[] textLetters = text.Split(delimiter); 
  
		
			for (int j = 0;j<textLetters.Length;j++)
			{
				string newLetterAnagram = string.Empty;
			
			
				// Reshuffles up to 10 times while the result equals the word; after that the last
				// shuffle is kept even if unchanged.
				for (int i = 0; i < 10; i ++)
				{
					newLetterAnagram = GetAnagramWord(textLetters[j]);
				
					if(textLetters[j].Length <= 1 || 
			   		!newLetterAnagram.Equals( textLetters[j].ToUpper().Trim()))
						break;
				}
		
				newAnagram = newAnagram + newLetterAnagram + " ";
			}
		

		newAnagram = newAnagram.Replace(" ","  ");
		
        return newAnagram.ToUpper().Trim();
    }

    #endregion Public Methods 

    #region Private Methods (1) 

    private string GetAnagramWord(string text)
    {
        string myString = text.ToUpper().Trim();
        string myTempString = string.Empty;
  
        while (myString.Length > 0)
        {
            // The upper bound is exclusive, so the index always falls inside the remaining
            // letters.
            int myRndNumber = rnd.Next(0, myString.Length);
            myTempString += myString.ToCharArray().GetValue(myRndNumber);

            myString = myString.Substring(0, myRndNumber) + 
				myString.Substring(myRndNumber + 1);
        }
        myTempString = myTempString.Replace(" ","   ");
        return myTempString.Trim();
    }


	
	    #endregion Private Methods 
}
