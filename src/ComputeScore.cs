/*
 * Records the latest question's category as answered correctly in Statistics and GameController.
 * Once every category is answered, it awards the collect-all points and time bonus, plays a sound,
 * and clears the answered set so the bonus can be earned again.
 */
using UnityEngine;



public class ComputeScore : MonoBehaviour 
{
    private Statistics statistics;
    private GameController gameController;
    public AudioSource collectAll;

	// Use this for initialization
	
	void Awake () 
    {
        // The source is created in Awake, and its volume is read from the settings only at that
        // moment.
        collectAll = gameObject.AddComponent<AudioSource>();
        collectAll.clip = (AudioClip) Resources.Load("SFX/collect_all_bonus");
        collectAll.volume = GamePlaySettings.GetSFXVolume();
        collectAll.loop = false;
	}
	
	public void BonusCategories() 
    {
        gameController = (GameController)GameObject.FindObjectOfType(typeof(GameController));
        
        //get access to the Statistics script
        statistics = (Statistics)GameObject.FindObjectOfType(typeof(Statistics));
        statistics.UpdateQStats(statistics.GetLatestQCategory(), true);
        
        gameController.ChangeCatAnswered(statistics.GetLatestQCategory(), true);

        
        if(gameController.CheckAllCatsAnswered()) {
            ScoreManager.CollectAllPoints();
            TimeManager.CollectAllTimeBonus();
            collectAll.Play();
            gameController.ResetCatsAnswered();
       }
   }
}
