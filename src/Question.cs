/*
 * Holds one quiz item: an id, a category, five clue texts, an answer and an availability flag,
 * with the anagram built on demand from the answer. SetQuestion and the reads of clues, answer and
 * anagram throw until SetID has given an id other than -1. New items start available.
 */
using System.Text;

public class Question
{
	private string answer;

	private HI5Categories category;

	private bool available;

	private Anagram anagram;

	/// <summary>
	/// Five clue slots, indexed by level 0 to 4.
	/// </summary>
	public string[] clues = new string[5];

	/// <summary>
	/// -1 marks an id not yet set; CheckID tests for it.
	/// </summary>
	private int id = -1;

	public Question()
	{
		anagram = new Anagram();
		SetAvailable(true);
	}

	/// <summary>
	/// Format is id|category|clue0|...|clue4|answer; it calls GetAnswer, so it throws if no id was
	/// set.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(id);
		stringBuilder.Append("|");
		stringBuilder.Append(category + "|");
		for (int i = 0; i < clues.Length; i++)
		{
			stringBuilder.Append(clues[i] + "|");
		}
		stringBuilder.Append(GetAnswer());
		return stringBuilder.ToString();
	}

	public void SetAvailable(bool state)
	{
		available = state;
	}

	public bool IsAvailable()
	{
		return available;
	}

	public void SetID(int id)
	{
		this.id = id;
	}

	public void SetQuestion(int level, string text)
	{
		CheckID();
		CheckLevel(level);
		// Valid levels are 0 to 4; CheckLevel throws for any other.
		clues[level] = text;
	}

	public void SetCategory(HI5Categories category)
	{
		this.category = category;
	}

	public void setAnswer(string answer)
	{
		this.answer = answer;
	}

	public string GetQuestion(int level)
	{
		CheckID();
		CheckLevel(level);
		return clues[level];
	}

	public string GetAnagram()
	{
		CheckID();
		return anagram.GetAnagram(answer);
	}

	public HI5Categories GetCategory()
	{
		return category;
	}

	public string GetAnswer()
	{
		CheckID();
		return answer;
	}

	private void CheckLevel(int level)
	{
		// The bound comes from the array length, so the limit follows the size of clues.
		if (level < 0 || level >= clues.Length)
		{
			throw new System.ArgumentOutOfRangeException("level", "Level " + level + " is not between 0 and 4");
		}
	}

	private void CheckID()
	{
		if (id == -1)
		{
			throw new System.InvalidOperationException("SetID was not called");
		}
	}
}
