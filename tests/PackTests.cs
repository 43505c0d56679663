/*
 * Covers the question packs: their contents, the switch to an owned next pack when fewer than 25
 * questions remain, the TopUp and store paths, and cancelled purchases. It also checks the file
 * tools that encode, count and parse packs. Ownership is set with GiveItem, or a purchase is
 * reported by calling OnMarketPurchase directly.
 */
using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using Xunit;

public class PackTests : World
{
	[Fact]
	public void EachShippedPackLoadsSixtyQuestionsSixInEveryCategory()
	{
		Run("wait 3.5");
		foreach (string pack in ApplicationModel.CSVFileNames)
		{
			QuestionSetInfo.SetCurrentCsvFileName(pack);
			CSVQuestionHandler.Init();
			// Each pack holds 60 questions, six in each of the ten categories.
			Assert.Equal(60, CSVQuestionHandler.GetCount());
			for (int category = 0; category < 10; category++)
			{
				Assert.Equal(6, CSVQuestionHandler.GetCount((HI5Categories)category));
			}
		}
	}

	[Fact]
	public void PlayUnderTwentyFiveQuestionsSwitchesToAnOwnedNextPackElseTopUp()
	{
		Run("wait 3.5");
		// With 24 questions left and no next pack owned, Play goes to TopUp. Once multi2 is owned,
		// Play switches to it and marks multi1 as used.
		FileUtils.ReduceQuestions(24);
		Assert.Contains("== TopUp ==", Run("press Play"));
		StoreInventory.GiveItem("multi2", 1);
		Assert.Contains("== GridHelp ==", Run("press Back", "wait 0.1", "press Play"));
		Assert.Equal("multi2", QuestionSetInfo.GetCurrentCsvFileName());
		Assert.True(Storage.GetBool("multi1Used"));
		// Switching to the pack already in use returns false.
		Assert.False(QuestionSetInfo.ChangeQuestionPack("multi2"));
	}

	[Fact]
	public void StoreStartsWithFiveGoodsAndAPurchaseSwitchesOnceThePreviousPackIsUsed()
	{
		Run("wait 3.5");
		Assert.Equal(new string[] { "multi2", "multi3", "multi4", "test2", "test3" }, SoomlaStore.goods.Select(good => good.ID));
		// Buying QUESTIONS_2 switches nothing while multi1 is not yet used. After that, TEST_2
		// still leaves multi1 in place, and only QUESTIONS_2 moves to multi2, whose first question
		// has ID 31.
		StoreEvents.OnMarketPurchase(Hi5Assets.QUESTIONS_2, "", null);
		Assert.Equal("multi1", QuestionSetInfo.GetCurrentCsvFileName());
		Storage.SetBool("multi1Used", true);
		StoreEvents.OnMarketPurchase(Hi5Assets.TEST_2, "", null);
		Assert.Equal("multi1", QuestionSetInfo.GetCurrentCsvFileName());
		StoreEvents.OnMarketPurchase(Hi5Assets.QUESTIONS_2, "", null);
		Assert.Equal("multi2", QuestionSetInfo.GetCurrentCsvFileName());
		Assert.StartsWith("31|", CSVQuestionHandler.questions[0].ToString());
		// A name carrying an uppercase .CSV extension is refused with an ArgumentException.
		Assert.Throws<ArgumentException>(() => QuestionSetInfo.SetCurrentCsvFileName("multi3.CSV"));
	}

	[Fact]
	public void TopUpMarksThePackUsedAsksTheStoreAndEndsAtPackThree()
	{
		Run("wait 3.5");
		FileUtils.ReduceQuestions(20);
		Run("press Play");
		// Buy marks the current pack as used, asks the store for multi2 and returns to Start; the
		// purchase never arrives, so the balance stays 0.
		Assert.Contains("== Start ==", Run("press Buy"));
		Assert.True(Storage.GetBool("multi1Used"));
		Assert.Contains("Billing unavailable: multi2 was not bought", log.ToString());
		Assert.Equal(0, StoreInventory.GetItemBalance("multi2"));
		QuestionSetInfo.SetCurrentCsvFileName("multi3");
		FileUtils.ReduceQuestions(20);
		// From multi3, the same path leads to NoQuestionsLeft instead of TopUp.
		Assert.Contains("== NoQuestionsLeft ==", Run("wait 0.1", "press Play", "press Buy"));
	}

	[Fact]
	public void CancelPurchaseTakesBothPacksBack()
	{
		Run("wait 3.5", "press Settings");
		StoreInventory.GiveItem("multi2", 1);
		StoreInventory.GiveItem("multi3", 1);
		Run("press Cancel purchase");
		Assert.Equal(0, StoreInventory.GetItemBalance("multi2"));
		Assert.Equal(0, StoreInventory.GetItemBalance("multi3"));
	}

	[Fact]
	public void PackToolsRoundTripCountReduceAndEncode()
	{
		string plain = "1|Arts|a|b|c|d|e|Picasso\n";
		// XorText undoes itself: applying it twice gives back the input.
		Assert.NotEqual(plain, FileUtils.XorText(plain));
		Assert.Equal(plain, FileUtils.XorText(FileUtils.XorText(plain)));
		Run("wait 3.5");
		FileUtils.ReduceQuestions(10);
		Assert.Equal(10, FileUtils.GetQuestionsLeft());
		string current = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(folder);
		// On systems without drive letters, c:/temp is a relative path, so moving into folder
		// first keeps the files there. CreateEncryptedCSVFiles reads each pack from that directory
		// and writes an encrypted copy beside it.
		Directory.CreateDirectory("c:/temp");
		foreach (string pack in ApplicationModel.CSVFileNames)
		{
			File.WriteAllText("c:/temp/" + pack + ".csv", plain);
		}
		FileUtils.CreateEncryptedCSVFiles();
		Assert.Equal(FileUtils.XorText(plain), File.ReadAllText("c:/temp/multi3.encrypted.csv"));
		Directory.SetCurrentDirectory(current);
	}

	[Fact]
	public void BadLinesAreSkippedAndAnUnknownCategoryStopsTheParse()
	{
		Run("wait 3.5");
		// The first line, ended by CRLF, has eight fields and loads; the second has seven and is
		// skipped with a logged error.
		File.WriteAllText(FileUtils.GetPublicCurrentCsvFileName(), FileUtils.XorText("1|Arts|a|b|c|d|e|Picasso\r\n2|Arts|a|b|c|d|Monet\n"));
		CSVQuestionHandler.Init();
		Assert.Equal(1, CSVQuestionHandler.GetCount());
		Assert.Contains("Error. Line has 7 fields", log.ToString());
		File.WriteAllText(FileUtils.GetPublicCurrentCsvFileName(), FileUtils.XorText("1|Opera|a|b|c|d|e|Tosca\n"));
		// An unknown category name aborts the whole parse with an exception instead of skipping
		// the line.
		Assert.Throws<ArgumentException>(() => CSVQuestionHandler.Init());
	}
}
