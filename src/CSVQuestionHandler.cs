/*
 * Loads a pipe-separated question set into a shared static list, picks an available question from
 * the current category, and reveals its clues one at a time on tagged UI Text objects. Init (or
 * GetCount with a category) must parse the file before ShowDetails can find any question. The
 * static state drives a five-step reveal: each ShowDetails call shows one clue and advances the
 * state. Only the call made in the first state picks a new question, marks it unavailable and
 * saves the list. ClearState returns the cycle to that first state, so the next call starts a
 * fresh question.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class CSVQuestionHandler : MonoBehaviour 
{
    private enum ClueState {
        CLUE1, CLUE2, CLUE3, CLUE4, CLUE5, ANAGRAM
   };
   /// <summary>
   /// Shared by every instance and every static method; it stays null until Init or
   /// GetCount(category) parses the file.
   /// </summary>
   public static List<Question> questions;
   static System.Random rnd = new System.Random();

   /// <summary>
   /// Being static, the reveal step outlives any one instance, so handlers in later scenes continue
   /// from it unless Start or ClearState resets it.
   /// </summary>
   private static ClueState state;
   private static Question currentQuestion = null;
   private HI5Categories category;
   /// <summary>
   /// ID, category, five clues and answer, as in the format comment above ParseQuestion.
   /// </summary>
   private static int NUMBER_FIELDS = 8;
   private static int QUESTION_PARTS = 5;
   private Statistics statistics;
   public Vector2 progressSize = new Vector2(60, 20);

   // Use this for initialization
   void Start () 
   {
        // Resetting before the first ShowDetails makes each new instance pick a new question and
        // show its first clue at once.
        state = ClueState.CLUE1;
        ShowDetails();
   }

    public static void ClearState() {
        state = ClueState.CLUE1;
    }

   public void ShowDetails() 
   {  
       Debug.Log(QuestionSetInfo.GetCurrentCsvFileName());

       if(state == ClueState.CLUE1) 
       {
           // Guard needed because GetQuestion(category) indexes the filtered list directly and
           // would fail on an empty one.
           if(GetList(GetCategory(ApplicationModel.category)).Count==0)
           {
               throw new InvalidDataException("There are no questions in the category " + ApplicationModel.category);
           }
           currentQuestion = GetQuestion(GetCategory(ApplicationModel.category));
           UpdateCategory(GetCategory(ApplicationModel.category));
           // Marking the question unavailable before saving keeps it out of GetList, so it is not
           // picked again, and out of the saved set.
           currentQuestion.SetAvailable(false);

           SaveUnusedQuestions();
       }



        // Runs on every call, so the answer, label and image follow currentQuestion for clues 2 to
        // 5 as well.
        ApplicationModel.currentAnswer = currentQuestion.GetAnswer();
        SetQuestionCategory(currentQuestion);
        GameObject textClue = GameObject.FindWithTag("TextClue");


        Text text = textClue.GetComponent<Text>();
        if(text == null) {
            throw new NullReferenceException("Cannot get text clue object");
        }
        
        // Each case shows clue index (state - 1) and then advances; CLUE5 does not advance, so
        // later calls show clue 5 and the anagram again. Five calls after Start show clues 0, 1,
        // 2, 3 and 4.
        switch (state) 
        {
            case ClueState.CLUE1:
                text.text = currentQuestion.GetQuestion(0);
                state = ClueState.CLUE2;
                break;
            case ClueState.CLUE2:
                text.text = currentQuestion.GetQuestion(1);
                state = ClueState.CLUE3;
                break;
            case ClueState.CLUE3:
                text.text = currentQuestion.GetQuestion(2);
                state = ClueState.CLUE4;
                break;
            case ClueState.CLUE4:
                text.text = currentQuestion.GetQuestion(3);
                state = ClueState.CLUE5;
                break;
            case ClueState.CLUE5:
                // The anagram box is filled only at the last clue.
                GameObject anagramText = GameObject.FindWithTag("AnagramText");
                Text anagram = anagramText.GetComponent<Text>();


                if(anagram == null) {
                    throw new NullReferenceException("Cannot get anagram text game object");
                }
                anagram.text = currentQuestion.GetAnagram();
                text.text = currentQuestion.GetQuestion(4);
                break;
        }           
   }

    public static void SaveUnusedQuestions() {
        FileUtils.SaveUnusedQuestions(questions);
    }

   private void SetQuestionCategory(Question question) {
        GameObject category_text = GameObject.FindWithTag("question_category");
        Text questionInfo = category_text.GetComponent<Text>();
        if(questionInfo == null) {
            throw new NullReferenceException("Cannot get category text game object");
        }
        // For example, FILMS_AND_TV is shown as "FILMS AND TV", and the sprite is loaded as
        // "ring_films_and_tv".
        string qCategory = question.GetCategory().ToString().ToUpper();
        qCategory = qCategory.Replace("_", " ");
        questionInfo.text = qCategory;


        GameObject category_image = GameObject.FindWithTag("category_image");
        Image image = category_image.GetComponent<Image>();
        if(image == null) {
            throw new NullReferenceException("Cannot get category image game object");
        }
        string imageName = "ring_" + question.GetCategory();
        imageName = imageName.ToLower();
        image.sprite = Resources.Load<Sprite>(imageName);
   }


    /// <summary>
    /// Initialise
    /// </summary>
   public static void Init()
   {
        // Get all the questions from file.
        string text = FileUtils.GetAllQuestionsText();
        if(text!=null)
        {
            ParseQuestions(text);
		}
		else
		{
		    throw new NullReferenceException ("Cannot read questions from '"+QuestionSetInfo.GetCsvFilePlusPath()+"'");
		}
   }
   
   private static void ParseQuestions(string text) {
        questions = new List<Question>();
        // Splitting on both characters leaves an empty string between each CR and LF;
        // ParseQuestion returns null for those without logging.
        char[] splitChars = {'\n', '\r'};
        string [] lines = text.Split(splitChars);
        foreach(string line in lines) {
            Question q = ParseQuestion(line);
            if(q != null) {
                questions.Add(q);
            }
        }
   }

   /*
    * ID|Category|Clue 1|Clue 2|Clue 3|Clue 4|Clue 5|Answer
    */
   private static Question ParseQuestion(string line) {
        Question q =null;
        char[] splitChar = {'|'};
        string [] splitFields = line.Split(splitChar);
        // Lines with any other field count yield null and are dropped. A non-numeric ID, such as a
        // header row, makes Convert.ToInt32 throw FormatException and aborts the whole parse.
        if (splitFields.Length == NUMBER_FIELDS) {
            q = new Question();
            //ID
            int id = Convert.ToInt32(splitFields[0]);
            q.SetID(id);


            //Category
            HI5Categories category = GetCategory(splitFields[1]);
            q.SetCategory(category);
        
            //Set Clues
            for (int i=0; i<QUESTION_PARTS; i++) {
                // Fields 2 to 6 hold clues 0 to 4, and field 7 holds the answer.
                q.SetQuestion(i, splitFields[2+i]);
            }

            //Answer
            q.setAnswer(splitFields[7]);

        } else if(line.Length > 0) {
            Debug.Log("Error. Line has "+splitFields.Length+" fields\n[Line text="+line+"]");
        }
        return q;
    }

   public static HI5Categories GetCategory(string text) {
        HI5Categories category = HI5Categories.UNKNOWN;
        // Matching ignores case and edge spaces and treats spaces as underscores, so " films and
        // tv" becomes FILMS_AND_TV. Unmatched text throws, so the initial UNKNOWN is never
        // returned.
        string stringCategory = text.ToUpper().Trim();
        stringCategory = stringCategory.Replace(" ", "_");
        if(stringCategory.Equals(HI5Categories.ARTS.ToString())) {
            category = HI5Categories.ARTS;
        }
        else if(stringCategory.Equals(HI5Categories.CLASSICAL_MUSIC.ToString())) {
            category = HI5Categories.CLASSICAL_MUSIC;
        }
        else if(stringCategory.Equals(HI5Categories.FILMS_AND_TV.ToString())) {
            category = HI5Categories.FILMS_AND_TV;
        }
        else if(stringCategory.Equals(HI5Categories.GENERAL.ToString())) {
            category = HI5Categories.GENERAL;
        }
        else if(stringCategory.Equals(HI5Categories.GEOGRAPHY.ToString())) {
            category = HI5Categories.GEOGRAPHY;
        }
        else if(stringCategory.Equals(HI5Categories.CLASSICAL_MUSIC.ToString())) {
            category = HI5Categories.CLASSICAL_MUSIC;
        }
        else if(stringCategory.Equals(HI5Categories.HISTORY.ToString())) {
            category = HI5Categories.HISTORY;
        }
        else if(stringCategory.Equals(HI5Categories.LITERATURE.ToString())) {
            category = HI5Categories.LITERATURE;
        }
        else if(stringCategory.Equals(HI5Categories.POP_MUSIC.ToString())) {
            category = HI5Categories.POP_MUSIC;
        }
        else if(stringCategory.Equals(HI5Categories.SCIENCE.ToString())) {
            category = HI5Categories.SCIENCE;
        }
        else if(stringCategory.Equals(HI5Categories.SPORT.ToString())) {
            category = HI5Categories.SPORT;
        }
        else {
            throw new ArgumentException("Uknown category "+text);
        }
        return category;
    }

   public void TidyUp()   
   {
   }

   private Question GetQuestion()   
   {
        // Picks from the whole list, ignoring category and availability; an index below
        // ApplicationModel.MINIMUM_QUESTION_COUNT requests the End scene.
        int index = rnd.Next(0, GetCount());
        if(index < ApplicationModel.MINIMUM_QUESTION_COUNT) {
            Application.LoadLevel("End");
        }
       if(index >= GetCount()) {
            throw new IndexOutOfRangeException("Question index "+index+" but only "+ GetCount() + " questions");
       }
       return questions[index];
   }

   private void UpdateCategory(HI5Categories category) {
        
        //get access to the Statistics script
        statistics = (Statistics)FindObjectOfType(typeof(Statistics));
        if(statistics == null) {
            throw new ArgumentException("Cannot get updater GameObject");
        }
        statistics.SetLatestQCategory(category.ToString());
    }
    
    private Question GetQuestion(HI5Categories category)
    {
        List<Question> list = GetList(category);

        // Uniform pick among the available questions of the category.
        return list[rnd.Next(0, list.Count)];
    }

    private List<Question> GetList(HI5Categories category) {
       // Built fresh on each call by scanning every question; it is empty when nothing has been
       // parsed yet.
       List<Question> list = new List<Question>();
        if(questions!=null)
        {
            for (int i=0; i<questions.Count; i++)
            {
                if (questions[i].GetCategory().Equals(category) && questions[i].IsAvailable())
                { 
                    list.Add(questions[i]);
                }
            }
        }
        return list;
    }
    
    public static int GetCount()
    {
        // Unlike the category overload, this does not parse on demand; it throws
        // NullReferenceException if called before Init.
        return questions.Count;
    }
    
    public static int GetCount(HI5Categories category)
    {
       int count = 0;
       // Parses lazily on first use, so this overload can be called before Init.
       if(questions==null) { Init(); }

       for (int i=0; i<questions.Count; i++)
       {
            if (questions[i].GetCategory().Equals(category) && questions[i].IsAvailable()) 
            { 
                count++; 
            }
        }
        return count;
   }
}
