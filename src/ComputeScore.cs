using UnityEngine;



public class ComputeScore : MonoBehaviour 
{
    private Statistics sUpdater;
    private GameController handler;
    public AudioSource collectAll;

	// Use this for initialization
	
	void Awake () 
    {
        // The source is created at runtime, so volume is read only once, in Awake.
        collectAll = gameObject.AddComponent<AudioSource>();
        collectAll.clip = (AudioClip) Resources.Load("SFX/collect_all_bonus");
        collectAll.volume = GamePlaySettings.GetSFXVolume();
        collectAll.loop = false;
	}
	
	/// <summary>
	/// Marks the latest category answered. Once every category is answered, it awards points and
	/// time, plays the sound, and clears the set so the bonus can be earned again.
	/// </summary>
	public void BonusCategories() 
    {
        handler = (GameController)GameObject.FindObjectOfType(typeof(GameController));
        
        //get access to the Statistics script
        sUpdater = (Statistics)GameObject.FindObjectOfType(typeof(Statistics));
        sUpdater.UpdateQStats(sUpdater.GetLatestQCategory(), true);
        
        handler.ChangeCatAnswered(sUpdater.GetLatestQCategory(), true);

        
        if(handler.CheckAllCatsAnswered()) {
            ScoreManager.CollectAllPoints();
            TimeManager.CollectAllTimeBonus();
            collectAll.Play();
            handler.ResetCatsAnswered();
       }
   }
}
