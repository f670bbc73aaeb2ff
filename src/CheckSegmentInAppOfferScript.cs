/*
 * Parses the chip store's package-list response and, for each of the first five packages whose
 * title and status match, decides from the server's current_time and the package's start_time and
 * end_time whether its offer is live. Every date is reduced to year, month and day integers, and
 * the time of day is dropped. Each decision sets one IsPackage...Offer flag on
 * PopUpManagerScript.instance and shows either the offer buy button or the regular buy button of
 * one pair. The five package blocks are independent, and none of them returns early. Only after
 * all five have run does the method select the chip store panel and, in two scenes, hide the
 * loading panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Pathfinding.Serialization.JsonFx;
using Boomlagoon.JSON;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The empty Start and Update do nothing, so all work happens when a caller passes the raw server
/// response to FunctionForChipsStoreOfferApiResponse.
/// </summary>
public class CheckSegmentInAppOfferScript : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}
	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Indices 0 to 4 of the parsed package array are read without a length check, so package_list
	/// must hold at least five entries. A package whose title or status does not match is skipped,
	/// and its flag and buttons keep their current state. A package whose is_offer is not "1" is
	/// always switched off.
	/// </summary>
	public void FunctionForChipsStoreOfferApiResponse(string CheckResponse)
	{
		// The JSON body is whatever follows the last occurrence of "return = ". The slice starts
		// right after the marker, and its length leaves out the response's final character, so
		// "...return = {...}X" yields "{...}".
		string KeyString = "return = ";
		int Index = CheckResponse.LastIndexOf(KeyString);
		string CheckJsonResponse = CheckResponse.Substring(Index + KeyString.Length, CheckResponse.Length - (Index + KeyString.Length + 1));

		JSONObject _jsonObject = JSONObject.Parse(CheckJsonResponse);

		Debug.Log("_jsonObject: " + _jsonObject);

		// The package_list array is turned back into text because JsonReader.Deserialize reads
		// from a string, not from a Boomlagoon JSONArray.
		JSONArray mProductArray = _jsonObject["package_list"].Array;

		string ProductArrayString = string.Empty + mProductArray.ToString();

		Debug.Log("ProductArrayString " + ProductArrayString);

		// JsonFx maps each array element onto ChipsOfferPackageClass. The blocks below compare
		// title, status and is_offer as strings, so the flags are matched as the text "1" rather
		// than as numbers.
		ChipsOfferPackageClass[] mProductObjec = JsonReader.Deserialize<ChipsOfferPackageClass[]>(ProductArrayString);

		// current_time is the one reference date that every package window below is tested
		// against.
		string CurrentOfferPST_Date = _jsonObject["current_time"].Str;

		Debug.Log("CurrentOfferPST_Date " + CurrentOfferPST_Date);

		// Removing "-", ":" and spaces turns a value shaped like yyyy-MM-dd HH:mm:ss into the 14
		// digits yyyyMMddHHmmss.
		CurrentOfferPST_Date = CurrentOfferPST_Date.Replace("-", string.Empty);

		CurrentOfferPST_Date = CurrentOfferPST_Date.Replace(":", string.Empty);

		CurrentOfferPST_Date = CurrentOfferPST_Date.Replace(" ", string.Empty);

		Debug.Log("CurrentOfferPST_Date " + CurrentOfferPST_Date);

		// Remove(8, 6) deletes characters 8 to 13, the six time digits, and leaves yyyyMMdd. A
		// string shorter than 14 characters makes Remove throw, which ends the method before any
		// flag or button changes.
		string ModifiedCurrentOfferPST_Date = CurrentOfferPST_Date.Remove(8, 6);

		Debug.Log("CurrentOfferPST_Date " + ModifiedCurrentOfferPST_Date);

		// Fixed offsets split the eight digits: positions 0 to 3 are the year, 4 to 5 the month
		// and 6 to 7 the day.
		string CurrentAlteredYear = ModifiedCurrentOfferPST_Date.Substring(0, 4);

		string CurrentAlteredMonth = ModifiedCurrentOfferPST_Date.Substring(4, 2);

		string CurrentAlteredDay = ModifiedCurrentOfferPST_Date.Substring(6, 2);

		// int.Parse ignores the leading zero, so a month of "03" becomes 3. Any non-digit text
		// throws here, and no state has been touched yet at that point.
		int CurrentAlteredYear_Int = int.Parse(CurrentAlteredYear);

		Debug.Log(CurrentAlteredYear_Int);

		int CurrentAlteredMonth_Int = int.Parse(CurrentAlteredMonth);

		Debug.Log(CurrentAlteredMonth_Int);

		int CurrentAlteredDay_Int = int.Parse(CurrentAlteredDay);

		Debug.Log(CurrentAlteredDay_Int);

		// Index 0 is handled only when its title is exactly "Package 1" and its status is "1". It
		// drives IsPackageOneOffer together with the OfferPackageTwoBuyButton and
		// PackageTwoBuyButton pair.
		if (mProductObjec[0].title != null && mProductObjec[0].title == "Package 1" && mProductObjec[0].status == "1")
		{
			// Any is_offer value other than "1" falls to the last else of this block, which turns
			// the offer off.
			if (mProductObjec[0].is_offer == "1")
			{
				// end_time goes through the same reduction as current_time: separators are
				// stripped, the time is removed, and year, month and day are parsed. It has the
				// same 14-character minimum.
				string EndOfferOneString = mProductObjec[0].end_time;

				EndOfferOneString = EndOfferOneString.Replace("-", string.Empty);

				EndOfferOneString = EndOfferOneString.Replace(":", string.Empty);

				EndOfferOneString = EndOfferOneString.Replace(" ", string.Empty);

				string EditEndOfferOneString = EndOfferOneString.Remove(8, 6);

				Debug.Log("EndOfferOneDate: " + EditEndOfferOneString);

				string OfferYear = EditEndOfferOneString.Substring(0, 4);

				string OfferMonth = EditEndOfferOneString.Substring(4, 2);

				string OfferDay = EditEndOfferOneString.Substring(6, 2);

				int OfferYear_Int = int.Parse(OfferYear);

				Debug.Log(OfferYear_Int);

				int OfferMonth_Int = int.Parse(OfferMonth);

				Debug.Log(OfferMonth_Int);

				int OfferDay_Int = int.Parse(OfferDay);

				Debug.Log(OfferDay_Int);

				// start_time is reduced the same way. Both ends must parse before any comparison
				// runs.
				string StartOfferOneString = mProductObjec[0].start_time;

				StartOfferOneString = StartOfferOneString.Replace("-", string.Empty);

				StartOfferOneString = StartOfferOneString.Replace(":", string.Empty);

				StartOfferOneString = StartOfferOneString.Replace(" ", string.Empty);

				string EditStartOfferOneString = StartOfferOneString.Remove(8, 6);

				Debug.Log("EndOfferOneDate: " + EditEndOfferOneString);

				string StartOfferYear = EditStartOfferOneString.Substring(0, 4);

				string StartOfferMonth = EditStartOfferOneString.Substring(4, 2);

				string StartOfferDay = EditStartOfferOneString.Substring(6, 2);

				int StartOfferYear_Int = int.Parse(StartOfferYear);

				Debug.Log(StartOfferYear_Int);

				int StartOfferMonth_Int = int.Parse(StartOfferMonth);

				Debug.Log(StartOfferMonth_Int);

				int StartOfferDay_Int = int.Parse(StartOfferDay);

				Debug.Log(StartOfferDay_Int);

				// First gate: the current year must lie between the start year and the end year,
				// inclusive. Any year outside that range goes to the outer else, and the offer is
				// switched off.
				if (CurrentAlteredYear_Int >= StartOfferYear_Int && CurrentAlteredYear_Int <= OfferYear_Int)
				{
					// This first test applies only when the end year is later than the current
					// year and the current year is the start year. It accepts any month after the
					// start month, or the start month itself from the start day on. Example: start
					// month 11 day 20 in year Y, end in Y+1, current month 12 of Y; since 12 > 11,
					// the offer goes live.
					if ((CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferYear_Int && CurrentAlteredMonth_Int > StartOfferMonth_Int) || (CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferYear_Int && CurrentAlteredMonth_Int == StartOfferMonth_Int && CurrentAlteredDay_Int >= StartOfferDay_Int))
					{
						Debug.Log("offer1 acivated");
						// A live offer is flagged with 1, and the offer buy button replaces the
						// regular one. All three passing branches make exactly the same three
						// changes.
						PopUpManagerScript.instance.IsPackageOneOffer = 1;

						PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferYear_Int && CurrentAlteredMonth_Int == StartOfferMonth_Int && CurrentAlteredMonth_Int < OfferMonth_Int && CurrentAlteredDay_Int >= StartOfferDay_Int))
					{
						// Reached when the current month equals the start month, that month is
						// before the end month, and the day is on or after the start day. Example,
						// all in one year: start month 11 day 20, end month 12, current month 11
						// day 25. This passes because 11 == 11, 11 < 12 and 25 >= 20.
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageOneOffer = 1;

						PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferYear_Int && (CurrentAlteredYear_Int > StartOfferYear_Int || CurrentAlteredMonth_Int > StartOfferMonth_Int) && (CurrentAlteredYear_Int < OfferYear_Int || CurrentAlteredMonth_Int < OfferMonth_Int)) || (CurrentAlteredYear_Int == OfferYear_Int && CurrentAlteredYear_Int >= StartOfferYear_Int && CurrentAlteredMonth_Int == OfferMonth_Int && CurrentAlteredDay_Int <= OfferDay_Int && (CurrentAlteredYear_Int > StartOfferYear_Int || CurrentAlteredMonth_Int > StartOfferMonth_Int || CurrentAlteredDay_Int >= StartOfferDay_Int)))
					{
						// Reached when the current month lies after the start month (or in a later
						// year) and before the end month (or in an earlier year), or is the end
						// month of the end year with the day on or before the end day and not
						// before the start. Example, all in one year: start month 12 day 1, end
						// month 12 day 31, current month 12 day 15. The earlier branches fail, and
						// this one passes because 12 == 12, 15 <= 31 and 15 >= 1; on day 5 of a
						// window from day 20 it stays off. From month 11 of Y to month 3 of Y+1,
						// month 2 of Y+1 passes as a later year before the end month.
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageOneOffer = 1;

						PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(false);
					}
					else
					{
						// The year is in range but none of the three month and day tests held, so
						// the flag goes to 0 and the regular buy button comes back.
						Debug.Log("offer1 de-acivated");
						PopUpManagerScript.instance.IsPackageOneOffer = 0;

						PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(false);

						PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(true);
					}
				}
				else
				{
					// The current year is before the start year or after the end year.
					Debug.Log("offer1 de-acivated");
					PopUpManagerScript.instance.IsPackageOneOffer = 0;

					PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(false);

					PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(true);
				}
			}
			else
			{
				// is_offer is not "1", so the offer is off whatever the dates are.
				Debug.Log("offer1 de-acivated");
				PopUpManagerScript.instance.IsPackageOneOffer = 0;

				PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(false);

				PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(true);
			}
		}

		// Uses the same gates and month and day tests as the Package 1 block, applied to index 1
		// titled "Package 2". It sets IsPackageTwoOffer and switches the
		// OfferPackageThreeBuyButton and PackageThreeBuyButton pair.
		if (mProductObjec[1].title != null && mProductObjec[1].title == "Package 2" && mProductObjec[1].status == "1")
		{
			if (mProductObjec[1].is_offer == "1")
			{
				// Reduces end_time to yyyyMMdd and parses it into integers, as for package 1.
				string EndOfferTwoDateTime = mProductObjec[1].end_time;

				EndOfferTwoDateTime = EndOfferTwoDateTime.Replace("-", string.Empty);

				EndOfferTwoDateTime = EndOfferTwoDateTime.Replace(":", string.Empty);

				EndOfferTwoDateTime = EndOfferTwoDateTime.Replace(" ", string.Empty);

				string EditEndOfferTwoDateTime = EndOfferTwoDateTime.Remove(8, 6);

				Debug.Log("EndOfferTwoDateTime: " + EditEndOfferTwoDateTime);

				string OfferYear = EditEndOfferTwoDateTime.Substring(0, 4);

				string OfferMonth = EditEndOfferTwoDateTime.Substring(4, 2);

				string OfferDay = EditEndOfferTwoDateTime.Substring(6, 2);

				int OfferYear_Int = int.Parse(OfferYear);

				Debug.Log(OfferYear_Int);

				int OfferMonth_Int = int.Parse(OfferMonth);

				Debug.Log(OfferMonth_Int);

				int OfferDay_Int = int.Parse(OfferDay);

				Debug.Log(OfferDay_Int);

				// Reduces start_time the same way.
				string StartOfferTwoDateTime = mProductObjec[1].start_time;

				StartOfferTwoDateTime = StartOfferTwoDateTime.Replace("-", string.Empty);

				StartOfferTwoDateTime = StartOfferTwoDateTime.Replace(":", string.Empty);

				StartOfferTwoDateTime = StartOfferTwoDateTime.Replace(" ", string.Empty);

				string EditStartOfferTwoDateTime = StartOfferTwoDateTime.Remove(8, 6);

				Debug.Log("EndOfferTwoDateTime: " + EditEndOfferTwoDateTime);

				string StartOfferTwoDateTimeYear = EditStartOfferTwoDateTime.Substring(0, 4);

				string StartOfferTwoDateTimeMonth = EditStartOfferTwoDateTime.Substring(4, 2);

				string StartOfferTwoDateTimeDay = EditStartOfferTwoDateTime.Substring(6, 2);

				int StartOfferTwoDateTimeYear_Int = int.Parse(StartOfferTwoDateTimeYear);

				Debug.Log(StartOfferTwoDateTimeYear_Int);

				int StartOfferTwoDateTimeMonth_Int = int.Parse(StartOfferTwoDateTimeMonth);

				Debug.Log(StartOfferTwoDateTimeMonth_Int);

				int StartOfferTwoDateTimeDay_Int = int.Parse(StartOfferTwoDateTimeDay);

				Debug.Log(StartOfferTwoDateTimeDay_Int);

				// The year gate works as in package 1: outside the start-to-end year range, the
				// offer is switched off.
				if (CurrentAlteredYear_Int >= StartOfferTwoDateTimeYear_Int && CurrentAlteredYear_Int <= OfferYear_Int)
				{
					if ((CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferTwoDateTimeYear_Int && CurrentAlteredMonth_Int > StartOfferTwoDateTimeMonth_Int) || (CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferTwoDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferTwoDateTimeMonth_Int && CurrentAlteredDay_Int >= StartOfferTwoDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						// Every passing branch sets this flag to 1 and shows the Three offer
						// button in place of the regular one.
						PopUpManagerScript.instance.IsPackageTwoOffer = 1;

						PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferTwoDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferTwoDateTimeMonth_Int && CurrentAlteredMonth_Int < OfferMonth_Int && CurrentAlteredDay_Int >= StartOfferTwoDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageTwoOffer = 1;

						PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferTwoDateTimeYear_Int && (CurrentAlteredYear_Int > StartOfferTwoDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferTwoDateTimeMonth_Int) && (CurrentAlteredYear_Int < OfferYear_Int || CurrentAlteredMonth_Int < OfferMonth_Int)) || (CurrentAlteredYear_Int == OfferYear_Int && CurrentAlteredYear_Int >= StartOfferTwoDateTimeYear_Int && CurrentAlteredMonth_Int == OfferMonth_Int && CurrentAlteredDay_Int <= OfferDay_Int && (CurrentAlteredYear_Int > StartOfferTwoDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferTwoDateTimeMonth_Int || CurrentAlteredDay_Int >= StartOfferTwoDateTimeDay_Int)))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageTwoOffer = 1;

						PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(false);
					}
					else
					{
						Debug.Log("offer1 de-acivated");
						// None of the month and day tests passed inside the year range.
						PopUpManagerScript.instance.IsPackageTwoOffer = 0;

						PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(false);

						PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(true);
					}
				}
				else
				{
					Debug.Log("offer1 de-acivated");
					PopUpManagerScript.instance.IsPackageTwoOffer = 0;

					PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(false);

					PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(true);
				}
			}
			else
			{
				// is_offer is not "1", so package 2's regular button is restored.
				Debug.Log("offer1 de-acivated");
				PopUpManagerScript.instance.IsPackageTwoOffer = 0;

				PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(false);

				PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(true);
			}
		}

		// Index 2 must be titled "Package 3" with status "1". It drives IsPackageThreeOffer and
		// the OfferPackageFourthBuyButton and PackageFourthBuyButton pair, using the same date
		// tests as the blocks above.
		if (mProductObjec[2].title != null && mProductObjec[2].title == "Package 3" && mProductObjec[2].status == "1")
		{
			if (mProductObjec[2].is_offer == "1")
			{
				// The end date is reduced and split exactly as in the earlier blocks.
				string EndOfferThreeDate = mProductObjec[2].end_time;

				EndOfferThreeDate = EndOfferThreeDate.Replace("-", string.Empty);

				EndOfferThreeDate = EndOfferThreeDate.Replace(":", string.Empty);

				EndOfferThreeDate = EndOfferThreeDate.Replace(" ", string.Empty);

				string EditEndOfferThreeDate = EndOfferThreeDate.Remove(8, 6);

				Debug.Log("EndOfferThreeDate: " + EditEndOfferThreeDate);

				string OfferYear = EditEndOfferThreeDate.Substring(0, 4);

				string OfferMonth = EditEndOfferThreeDate.Substring(4, 2);

				string OfferDay = EditEndOfferThreeDate.Substring(6, 2);

				int OfferYear_Int = int.Parse(OfferYear);

				Debug.Log(OfferYear_Int);

				int OfferMonth_Int = int.Parse(OfferMonth);

				Debug.Log(OfferMonth_Int);

				int OfferDay_Int = int.Parse(OfferDay);

				Debug.Log(OfferDay_Int);

				// The start date is reduced and split exactly as in the earlier blocks.
				string StartOfferThreeDate = mProductObjec[2].start_time;

				StartOfferThreeDate = StartOfferThreeDate.Replace("-", string.Empty);

				StartOfferThreeDate = StartOfferThreeDate.Replace(":", string.Empty);

				StartOfferThreeDate = StartOfferThreeDate.Replace(" ", string.Empty);

				string EditStartOfferThreeDate = StartOfferThreeDate.Remove(8, 6);

				Debug.Log("EndOfferThreeDate: " + EditStartOfferThreeDate);

				string StartOfferThreeDateYear = EditStartOfferThreeDate.Substring(0, 4);

				string StartOfferThreeDateMonth = EditStartOfferThreeDate.Substring(4, 2);

				string StartOfferThreeDateDay = EditStartOfferThreeDate.Substring(6, 2);

				int StartOfferThreeDateYear_Int = int.Parse(StartOfferThreeDateYear);

				Debug.Log(StartOfferThreeDateYear_Int);

				int StartOfferThreeDateMonth_Int = int.Parse(StartOfferThreeDateMonth);

				Debug.Log(StartOfferThreeDateMonth_Int);

				int StartOfferThreeDateDay_Int = int.Parse(StartOfferThreeDateDay);

				Debug.Log(StartOfferThreeDateDay_Int);

				// The start-to-end year range gates the three month and day tests.
				if (CurrentAlteredYear_Int >= StartOfferThreeDateYear_Int && CurrentAlteredYear_Int <= OfferYear_Int)
				{
					if ((CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferThreeDateYear_Int && CurrentAlteredMonth_Int > StartOfferThreeDateMonth_Int) || (CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferThreeDateYear_Int && CurrentAlteredMonth_Int == StartOfferThreeDateMonth_Int && CurrentAlteredDay_Int >= StartOfferThreeDateDay_Int))
					{
						Debug.Log("offer1 acivated");
						// A passing test shows the Fourth offer button and hides the regular one.
						PopUpManagerScript.instance.IsPackageThreeOffer = 1;

						PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferThreeDateYear_Int && CurrentAlteredMonth_Int == StartOfferThreeDateMonth_Int && CurrentAlteredMonth_Int < OfferMonth_Int && CurrentAlteredDay_Int >= StartOfferThreeDateDay_Int))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageThreeOffer = 1;

						PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferThreeDateYear_Int && (CurrentAlteredYear_Int > StartOfferThreeDateYear_Int || CurrentAlteredMonth_Int > StartOfferThreeDateMonth_Int) && (CurrentAlteredYear_Int < OfferYear_Int || CurrentAlteredMonth_Int < OfferMonth_Int)) || (CurrentAlteredYear_Int == OfferYear_Int && CurrentAlteredYear_Int >= StartOfferThreeDateYear_Int && CurrentAlteredMonth_Int == OfferMonth_Int && CurrentAlteredDay_Int <= OfferDay_Int && (CurrentAlteredYear_Int > StartOfferThreeDateYear_Int || CurrentAlteredMonth_Int > StartOfferThreeDateMonth_Int || CurrentAlteredDay_Int >= StartOfferThreeDateDay_Int)))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageThreeOffer = 1;

						PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(false);
					}
					else
					{
						Debug.Log("offer1 de-acivated");
						// The year is in range but the month and day tests failed, so the flag
						// goes to 0.
						PopUpManagerScript.instance.IsPackageThreeOffer = 0;

						PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(false);

						PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(true);
					}
				}
				else
				{
					Debug.Log("offer1 de-acivated");
					PopUpManagerScript.instance.IsPackageThreeOffer = 0;

					PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(false);

					PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(true);
				}
			}
			else
			{
				Debug.Log("offer1 de-acivated");
				// is_offer is not "1", so package 3's offer is off.
				PopUpManagerScript.instance.IsPackageThreeOffer = 0;

				PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(false);

				PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(true);
			}
		}

		// Index 3 must be titled "Package 4" with status "1". It drives IsPackageFourOffer and the
		// OfferPackageFifthBuyButton and PackageFifthBuyButton pair.
		if (mProductObjec[3].title != null && mProductObjec[3].title == "Package 4" && mProductObjec[3].status == "1")
		{
			if (mProductObjec[3].is_offer == "1")
			{
				// The end date is reduced to yyyyMMdd and parsed, with the same length and digit
				// requirements as before.
				string EndOfferFourDateTime = mProductObjec[3].end_time;

				EndOfferFourDateTime = EndOfferFourDateTime.Replace("-", string.Empty);

				EndOfferFourDateTime = EndOfferFourDateTime.Replace(":", string.Empty);

				EndOfferFourDateTime = EndOfferFourDateTime.Replace(" ", string.Empty);

				string EditEndOfferFourDateTime = EndOfferFourDateTime.Remove(8, 6);

				Debug.Log("EndOfferFourDateTime: " + EditEndOfferFourDateTime);

				string OfferYear = EditEndOfferFourDateTime.Substring(0, 4);

				string OfferMonth = EditEndOfferFourDateTime.Substring(4, 2);

				string OfferDay = EditEndOfferFourDateTime.Substring(6, 2);

				int OfferYear_Int = int.Parse(OfferYear);

				Debug.Log(OfferYear_Int);

				int OfferMonth_Int = int.Parse(OfferMonth);

				Debug.Log(OfferMonth_Int);

				int OfferDay_Int = int.Parse(OfferDay);

				Debug.Log(OfferDay_Int);


				// The start date is reduced to yyyyMMdd and parsed, with the same length and digit
				// requirements as before.
				string StartOfferFourDateTime = mProductObjec[3].start_time;

				StartOfferFourDateTime = StartOfferFourDateTime.Replace("-", string.Empty);

				StartOfferFourDateTime = StartOfferFourDateTime.Replace(":", string.Empty);

				StartOfferFourDateTime = StartOfferFourDateTime.Replace(" ", string.Empty);

				string EditStartOfferFourDateTime = StartOfferFourDateTime.Remove(8, 6);

				Debug.Log("EndOfferFourDateTime: " + EditStartOfferFourDateTime);

				string StartOfferFourDateTimeYear = EditStartOfferFourDateTime.Substring(0, 4);

				string StartOfferFourDateTimeMonth = EditStartOfferFourDateTime.Substring(4, 2);

				string StartOfferFourDateTimeDay = EditStartOfferFourDateTime.Substring(6, 2);

				int StartOfferFourDateTimeYear_Int = int.Parse(StartOfferFourDateTimeYear);

				Debug.Log(StartOfferFourDateTimeYear_Int);

				int StartOfferFourDateTimeMonth_Int = int.Parse(StartOfferFourDateTimeMonth);

				Debug.Log(StartOfferFourDateTimeMonth_Int);

				int StartOfferFourDateTimeDay_Int = int.Parse(StartOfferFourDateTimeDay);

				Debug.Log(StartOfferFourDateTimeDay_Int);

				// A current year outside the start-to-end range goes straight to the switch-off
				// below.
				if (CurrentAlteredYear_Int >= StartOfferFourDateTimeYear_Int && CurrentAlteredYear_Int <= OfferYear_Int)
				{
					if ((CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferFourDateTimeYear_Int && CurrentAlteredMonth_Int > StartOfferFourDateTimeMonth_Int) || (CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferFourDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferFourDateTimeMonth_Int && CurrentAlteredDay_Int >= StartOfferFourDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						// Every passing branch sets the flag to 1 and shows the Fifth offer
						// button.
						PopUpManagerScript.instance.IsPackageFourOffer = 1;

						PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFourDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferFourDateTimeMonth_Int && CurrentAlteredMonth_Int < OfferMonth_Int && CurrentAlteredDay_Int >= StartOfferFourDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageFourOffer = 1;

						PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFourDateTimeYear_Int && (CurrentAlteredYear_Int > StartOfferFourDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferFourDateTimeMonth_Int) && (CurrentAlteredYear_Int < OfferYear_Int || CurrentAlteredMonth_Int < OfferMonth_Int)) || (CurrentAlteredYear_Int == OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFourDateTimeYear_Int && CurrentAlteredMonth_Int == OfferMonth_Int && CurrentAlteredDay_Int <= OfferDay_Int && (CurrentAlteredYear_Int > StartOfferFourDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferFourDateTimeMonth_Int || CurrentAlteredDay_Int >= StartOfferFourDateTimeDay_Int)))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageFourOffer = 1;

						PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(false);
					}
					else
					{
						Debug.Log("offer1 de-acivated");
						// No month and day test passed, so the regular Fifth button is restored.
						PopUpManagerScript.instance.IsPackageFourOffer = 0;

						PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(false);

						PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(true);
					}
				}
				else
				{
					Debug.Log("offer1 de-acivated");
					PopUpManagerScript.instance.IsPackageFourOffer = 0;

					PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(false);

					PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(true);
				}
			}
			else
			{
				// is_offer is not "1", so the offer is switched off. This branch writes no log
				// line.
				PopUpManagerScript.instance.IsPackageFourOffer = 0;

				PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(false);

				PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(true);
			}
		}

		// Index 4 must be titled "Package 5" with status "1". It drives IsPackageFiveOffer and the
		// OfferPackageSixthBuyButton and PackageSixthBuyButton pair.
		if (mProductObjec[4].title != null && mProductObjec[4].title == "Package 5" && mProductObjec[4].status == "1")
		{
			if (mProductObjec[4].is_offer == "1")
			{
				// The end date is reduced and split as in every other block.
				string EndOfferFiveDate = mProductObjec[4].end_time;

				EndOfferFiveDate = EndOfferFiveDate.Replace("-", string.Empty);

				EndOfferFiveDate = EndOfferFiveDate.Replace(":", string.Empty);

				EndOfferFiveDate = EndOfferFiveDate.Replace(" ", string.Empty);

				string EditEndOfferFiveDate = EndOfferFiveDate.Remove(8, 6);

				Debug.Log("EndOfferFiveDate: " + EditEndOfferFiveDate);

				string OfferYear = EditEndOfferFiveDate.Substring(0, 4);

				string OfferMonth = EditEndOfferFiveDate.Substring(4, 2);

				string OfferDay = EditEndOfferFiveDate.Substring(6, 2);

				int OfferYear_Int = int.Parse(OfferYear);

				Debug.Log(OfferYear_Int);

				int OfferMonth_Int = int.Parse(OfferMonth);

				Debug.Log(OfferMonth_Int);

				int OfferDay_Int = int.Parse(OfferDay);

				Debug.Log(OfferDay_Int);

				// The start date is reduced and split as in every other block.
				string StartOfferFiveDateTime = mProductObjec[4].start_time;

				StartOfferFiveDateTime = StartOfferFiveDateTime.Replace("-", string.Empty);

				StartOfferFiveDateTime = StartOfferFiveDateTime.Replace(":", string.Empty);

				StartOfferFiveDateTime = StartOfferFiveDateTime.Replace(" ", string.Empty);

				string EditStartOfferFiveDateTime = StartOfferFiveDateTime.Remove(8, 6);

				Debug.Log("EndOfferFiveDate: " + EditStartOfferFiveDateTime);

				string StartOfferFiveDateTimeYear = EditStartOfferFiveDateTime.Substring(0, 4);

				string StartOfferFiveDateTimeMonth = EditStartOfferFiveDateTime.Substring(4, 2);

				string StartOfferFiveDateTimeDay = EditStartOfferFiveDateTime.Substring(6, 2);

				int StartOfferFiveDateTimeYear_Int = int.Parse(StartOfferFiveDateTimeYear);

				Debug.Log(StartOfferFiveDateTimeYear_Int);

				int StartOfferFiveDateTimeMonth_Int = int.Parse(StartOfferFiveDateTimeMonth);

				Debug.Log(StartOfferFiveDateTimeMonth_Int);

				int StartOfferFiveDateTimeDay_Int = int.Parse(StartOfferFiveDateTimeDay);

				Debug.Log(StartOfferFiveDateTimeDay_Int);

				// The same year gate and three month and day tests decide the last package.
				if (CurrentAlteredYear_Int >= StartOfferFiveDateTimeYear_Int && CurrentAlteredYear_Int <= OfferYear_Int)
				{
					if ((CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferFiveDateTimeYear_Int && CurrentAlteredMonth_Int > StartOfferFiveDateTimeMonth_Int) || (CurrentAlteredYear_Int < OfferYear_Int && CurrentAlteredYear_Int == StartOfferFiveDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferFiveDateTimeMonth_Int && CurrentAlteredDay_Int >= StartOfferFiveDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						// A passing test shows the Sixth offer button in place of the regular one.
						PopUpManagerScript.instance.IsPackageFiveOffer = 1;

						PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFiveDateTimeYear_Int && CurrentAlteredMonth_Int == StartOfferFiveDateTimeMonth_Int && CurrentAlteredMonth_Int < OfferMonth_Int && CurrentAlteredDay_Int >= StartOfferFiveDateTimeDay_Int))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageFiveOffer = 1;

						PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(false);
					}
					else if ((CurrentAlteredYear_Int <= OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFiveDateTimeYear_Int && (CurrentAlteredYear_Int > StartOfferFiveDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferFiveDateTimeMonth_Int) && (CurrentAlteredYear_Int < OfferYear_Int || CurrentAlteredMonth_Int < OfferMonth_Int)) || (CurrentAlteredYear_Int == OfferYear_Int && CurrentAlteredYear_Int >= StartOfferFiveDateTimeYear_Int && CurrentAlteredMonth_Int == OfferMonth_Int && CurrentAlteredDay_Int <= OfferDay_Int && (CurrentAlteredYear_Int > StartOfferFiveDateTimeYear_Int || CurrentAlteredMonth_Int > StartOfferFiveDateTimeMonth_Int || CurrentAlteredDay_Int >= StartOfferFiveDateTimeDay_Int)))
					{
						Debug.Log("offer1 acivated");
						PopUpManagerScript.instance.IsPackageFiveOffer = 1;

						PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(true);

						PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(false);
					}
					else
					{
						Debug.Log("offer1 de-acivated");
						// The year is in range but no month and day test held, so the offer is
						// off.
						PopUpManagerScript.instance.IsPackageFiveOffer = 0;

						PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(false);

						PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(true);
					}
				}
				else
				{
					Debug.Log("offer1 de-acivated");
					PopUpManagerScript.instance.IsPackageFiveOffer = 0;

					PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(false);

					PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(true);
				}
			}
			else
			{
				// is_offer is not "1", so the offer is switched off. This branch writes no log
				// line.
				PopUpManagerScript.instance.IsPackageFiveOffer = 0;

				PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(false);

				PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(true);
			}
		}


		// This runs after all five blocks, whatever their outcome, so the pop-up handling sees
		// every button already in its final state. The enum is set before FunctionToManagePopUps,
		// which is called with no arguments.
		PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipStorePanel;

		PopUpManagerScript.instance.FunctionToManagePopUps();

		Scene mScene = SceneManager.GetActiveScene();

		// The loading panel is hidden only in DashBoard_Scene and MerchStoreDesign. In any other
		// scene it is left as it is.
		if (mScene.name == "DashBoard_Scene" || mScene.name == "MerchStoreDesign")
		{
			PopUpManagerScript.instance.Loading_Panel.SetActive(false);
		}
	}

}
