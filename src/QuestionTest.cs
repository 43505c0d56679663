/*
 * Drives a question-set test screen. It shows how many questions remain in the current set and can
 * restore the sets from the bundled resources or cut the current one to 30 questions.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionTest : MonoBehaviour {

    // Use this for initialization
    void Start () {
        UpdateQuestionInfo();
    }

    private void UpdateQuestionInfo() {

        Text info = GameObject.FindWithTag("questions_left").GetComponent<Text>();
        if (info == null) {
            throw new System.NullReferenceException("Cannot get text clue object");
        }
        info.text = "Questions Left  in " + QuestionSetInfo.GetCurrentCsvFileName() + " =" + FileUtils.GetQuestionsLeft();

    }

    /// <summary>
    /// Resets first so the 30 are drawn from the full set.
    /// </summary>
    public void Set30Questions() {
        ResetQuestions();
        FileUtils.ReduceQuestions(30);
        CSVQuestionHandler.Init();
        UpdateQuestionInfo();
    }

    public void ResetQuestions() {
        string csvFile = Storage.GetString("CurrentCsvFile");
        // The stored name is the template followed by the set number, so the characters after the
        // template give the number.
        string setDigits = csvFile.Substring(QuestionSetInfo.GetCsvFileNameTemplate().Length);
        SetQuestionSet(System.Convert.ToInt32(setDigits));
    }

    public void SetQuestionSet(int setNumber) {
        // Deleting before copying puts every set, not only the chosen one, back to its full
        // resource content.
        FileUtils.DeleteCsvFilesFromPublicStorage();
        FileUtils.CopyCsvFilesToPublicStorage();
        string csvName = QuestionSetInfo.GetCsvFileNameTemplate() + setNumber;
        QuestionSetInfo.SetCurrentCsvFileName(csvName);
        CSVQuestionHandler.Init();
        UpdateQuestionInfo();
    }

}
