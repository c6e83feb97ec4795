/*
 * Reads text from OpenCV images decoded from IronOcr input pages, with entry points for plain
 * pages, photos, license plates, passports and documents with tables. Each entry point loads its
 * images through LoadFirstPage or LoadPages, which may rescale them. It then has an xjirvi
 * recognizer, built from a model that xjirbv loads, call ajwmxp with the stored whitelist and
 * blacklist bytes, and reduces the kcqkug regions to words, pixel boxes and an average confidence.
 * The reading methods depend on the tesseract constructor, which copies the character lists and
 * languages. LoadFirstPage reads the mode flag that ReadPassport sets.
 */
using EvtaLiaware.Logger;
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Rectangle = EvtaLiaware.Drawing.Rectangle;

namespace Iron.Ocr.Extensions;

internal partial class AdvancedScanReader
{
	/// <summary>
	/// Holds whichever model was loaded last; every read overwrites it, so after a multi-language
	/// read it is the model of the last language in the list.
	/// </summary>
	private xjirvz recognitionModel;

	private xjirvt plateDetectionModel;

	private string[] plateLabels;

	/// <summary>
	/// UTF-8 bytes of the tesseract whitelist, passed as-is to every ajwmxp call; only the
	/// tesseract constructor assigns it, so the parameterless constructor leaves it null.
	/// </summary>
	private byte[] whiteListBytes;

	/// <summary>
	/// UTF-8 bytes of the tesseract blacklist; the multi-language readers decode it back to a
	/// string to extend it for their later passes.
	/// </summary>
	private byte[] blackListBytes;

	private IronOcr.OcrLanguage language;

	/// <summary>
	/// Raw language entries taken from the tesseract; hhphwx turns them into model names, and
	/// ReadPassport checks the count before reading.
	/// </summary>
	private List<object> languages;

	/// <summary>
	/// Assigned by ReadPhoto and ReadPhotoPages and not cleared anywhere in this class, so it keeps
	/// its value across later calls on the same instance.
	/// </summary>
	private bool isPhotoScan;

	private bool isLicensePlateScan;

	/// <summary>
	/// Read by LoadFirstPage, so it must be assigned before that call for page orientation to be
	/// corrected.
	/// </summary>
	private bool isPassportScan;

	private xjirvz RecognitionModel
	{
		get
		{
			return this.recognitionModel;
		}
		set
		{
			this.recognitionModel = value;
		}
	}

	private xjirvt PlateDetectionModel
	{
		get
		{
			return this.plateDetectionModel;
		}
		set
		{
			this.plateDetectionModel = value;
		}
	}

	private string[] PlateLabels
	{
		get
		{
			return this.plateLabels;
		}
		set
		{
			this.plateLabels = value;
		}
	}

	private byte[] WhiteListBytes
	{
		get
		{
			return this.whiteListBytes;
		}
		set
		{
			this.whiteListBytes = value;
		}
	}

	private byte[] BlackListBytes
	{
		get
		{
			return this.blackListBytes;
		}
		set
		{
			this.blackListBytes = value;
		}
	}

	private IronOcr.OcrLanguage Language
	{
		get
		{
			return this.language;
		}
		set
		{
			this.language = value;
		}
	}

	private List<object> Languages
	{
		get
		{
			return this.languages;
		}
		set
		{
			this.languages = value;
		}
	}

	private bool IsPhotoScan
	{
		get
		{
			return this.isPhotoScan;
		}
		set
		{
			this.isPhotoScan = value;
		}
	}

	private bool IsLicensePlateScan
	{
		get
		{
			return this.isLicensePlateScan;
		}
		set
		{
			this.isLicensePlateScan = value;
		}
	}

	private bool IsPassportScan
	{
		get
		{
			return this.isPassportScan;
		}
		set
		{
			this.isPassportScan = value;
		}
	}

	/// <summary>
	/// Refuses to build outside Windows; it leaves the character lists and languages unset, so
	/// readers that use them need the other constructor.
	/// </summary>
	internal AdvancedScanReader()
	{
		bool isNotWindows = !RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
		if (isNotWindows)
		{
			throw new IronOcr.ExtensionAdvancedScanException(xjirwl.pdciqh(1159));
		}
	}

	/// <summary>
	/// After the platform check, copies the tesseract configuration; the lists are encoded into new
	/// byte arrays, so later edits to the tesseract's configuration do not reach this reader.
	/// </summary>
	internal AdvancedScanReader(IronOcr.IronTesseract tesseract)
	{
		bool isNotWindows = !RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
		if (isNotWindows)
		{
			throw new IronOcr.ExtensionAdvancedScanException(xjirwl.pdciqh(1143));
		}
		this.WhiteListBytes = global::System.Text.Encoding.UTF8.GetBytes(tesseract.Configuration.WhiteListCharacters);
		this.BlackListBytes = global::System.Text.Encoding.UTF8.GetBytes(tesseract.Configuration.BlackListCharacters);
		this.Language = tesseract.Language;
		this.Languages = tesseract.ggjxiw;
	}

	/// <summary>
	/// More than one language name sends the pages to ReadPagesMultiLanguage; otherwise a single
	/// model and a single recognizer serve every page in order. Needs at least one language name,
	/// since the first name is indexed directly.
	/// </summary>
	internal xjirvo[] ReadPages(Mat[] pages)
	{
		List<string> languageNames = this.hhphwx(this.Languages);
		bool hasMultipleLanguages = languageNames.Count > xjirwm.pdciqk(1);
		xjirvo[] results;
		if (hasMultipleLanguages)
		{
			results = this.ReadPagesMultiLanguage(pages, languageNames);
		}
		else
		{
			xjirbv modelLoader = new xjirbv();
			this.RecognitionModel = modelLoader.ahjhbs(languageNames[xjirwm.pdciqk(0)], xjirwm.pdciqk(0) != 0);
			List<xjirvo> pageResults = new List<xjirvo>();
			xjirvi recognizer = new xjirvi(this.RecognitionModel, null);
			recognizer.hbjwiq = (xjirwm.pdciqk(1) != 0);
			recognizer.hbjwip = (xjirwm.pdciqk(0) != 0);
			// The recognizer is disposed once, after all pages have been read.
			using (xjirvi activeRecognizer = recognizer)
			{
				Mat[] pageArray = pages;
				for (int i = xjirwm.pdciqk(0); i < pageArray.Length; i += xjirwm.pdciqk(1))
				{
					Mat page = pageArray[i];
					// Each page Mat belongs to this method from here on; the caller's array holds
					// disposed Mats afterwards.
					using (page)
					{
						pageResults.Add(activeRecognizer.ajwmxp(page, this.WhiteListBytes, this.BlackListBytes));
					}
				}
			}
			results = pageResults.ToArray();
		}
		return results;
	}

	/// <summary>
	/// Runs the same image once per language, each with a fresh model and recognizer, and merges
	/// the per-language results with hhphwy. The first language uses the configured blacklist and
	/// fixes the region count. Example: for two languages whose first pass finds five regions,
	/// hhphwy gets both results and 5.
	/// </summary>
	internal xjirvo ReadMultiLanguage(Mat image, List<string> languageNames)
	{
		xjirbv modelLoader = new xjirbv();
		int regionCount = xjirwm.pdciqk(0);
		// Characters that ahjhbt reports for the first language; appended to the blacklist for
		// every later language's pass.
		string languageCharacters = modelLoader.ahjhbt(languageNames[xjirwm.pdciqk(0)]);
		string blackList = global::System.Text.Encoding.UTF8.GetString(this.BlackListBytes);
		string combinedBlackList = blackList + languageCharacters;
		List<xjirvo> results = new List<xjirvo>();
		for (int i = xjirwm.pdciqk(0); i < languageNames.Count; i += xjirwm.pdciqk(1))
		{
			Mat imageCopy = image.Clone();
			// A model is loaded on every iteration, so the cost grows with the number of
			// languages.
			this.RecognitionModel = modelLoader.ahjhbs(languageNames[i], xjirwm.pdciqk(1) != 0);
			xjirvi recognizer = new xjirvi(this.RecognitionModel, null);
			recognizer.hbjwiq = (xjirwm.pdciqk(1) != 0);
			recognizer.hbjwip = (xjirwm.pdciqk(0) != 0);
			using (xjirvi activeRecognizer = recognizer)
			{
				using (imageCopy)
				{
					bool isSecondaryLanguage = i > xjirwm.pdciqk(0);
					xjirvo result;
					if (isSecondaryLanguage)
					{
						byte[] combinedBlackListBytes = global::System.Text.Encoding.UTF8.GetBytes(combinedBlackList);
						result = activeRecognizer.ajwmxp(image, this.WhiteListBytes, combinedBlackListBytes);
						results.Add(result);
					}
					else
					{
						xjirvo firstResult = activeRecognizer.ajwmxp(image, this.WhiteListBytes, this.BlackListBytes);
						results.Add(firstResult);
						regionCount = firstResult.kcqkug.Count();
					}
				}
			}
		}
		return this.hhphwy(results, regionCount);
	}

	/// <summary>
	/// Multi-language reading over many pages: for every page, each language gets its own model
	/// load and recognizer, and hhphwy merges that page's results. Example: three pages and two
	/// languages give six model loads and three merged results. Unlike ReadPages, it disposes only
	/// the clones, so the caller's page Mats stay alive.
	/// </summary>
	internal xjirvo[] ReadPagesMultiLanguage(Mat[] pages, List<string> languageNames)
	{
		xjirbv modelLoader = new xjirbv();
		List<xjirvo> results = new List<xjirvo>();
		// The combined blacklist depends only on the first language, so it is built once for all
		// pages.
		string languageCharacters = modelLoader.ahjhbt(languageNames[xjirwm.pdciqk(0)]);
		string blackList = global::System.Text.Encoding.UTF8.GetString(this.BlackListBytes);
		string combinedBlackList = blackList + languageCharacters;
		foreach (Mat page in pages)
		{
			// Reset per page so each merge uses the region count of that page's first-language
			// pass.
			int regionCount = xjirwm.pdciqk(0);
			List<xjirvo> pageResults = new List<xjirvo>();
			for (int j = xjirwm.pdciqk(0); j < languageNames.Count; j += xjirwm.pdciqk(1))
			{
				Mat pageCopy = page.Clone();
				this.RecognitionModel = modelLoader.ahjhbs(languageNames[j], xjirwm.pdciqk(1) != 0);
				xjirvi recognizer = new xjirvi(this.RecognitionModel, null);
				recognizer.hbjwiq = (xjirwm.pdciqk(1) != 0);
				recognizer.hbjwip = (xjirwm.pdciqk(0) != 0);
				using (xjirvi activeRecognizer = recognizer)
				{
					using (pageCopy)
					{
						bool isSecondaryLanguage = j > xjirwm.pdciqk(0);
						xjirvo result;
						if (isSecondaryLanguage)
						{
							byte[] combinedBlackListBytes = global::System.Text.Encoding.UTF8.GetBytes(combinedBlackList);
							result = activeRecognizer.ajwmxp(page, this.WhiteListBytes, combinedBlackListBytes);
							pageResults.Add(result);
						}
						else
						{
							xjirvo firstResult = activeRecognizer.ajwmxp(page, this.WhiteListBytes, this.BlackListBytes);
							pageResults.Add(firstResult);
							regionCount = firstResult.kcqkug.Count();
						}
					}
				}
			}
			results.Add(this.hhphwy(pageResults, regionCount));
		}
		return results.ToArray();
	}

	/// <summary>
	/// Disposes the image it is given, but the recognizer stays owned by the caller. An empty
	/// blacklist string means the stored BlackListBytes are used; any other string replaces them
	/// rather than extending them.
	/// </summary>
	internal xjirvo ReadMat(Mat image, xjirvi recognizer, string blackList = "")
	{
		xjirvo result;
		using (image)
		{
			bool useDefaultBlackList = blackList == "";
			if (useDefaultBlackList)
			{
				xjirvo defaultResult = recognizer.ajwmxp(image, this.WhiteListBytes, this.BlackListBytes);
				result = defaultResult;
			}
			else
			{
				byte[] bytes = global::System.Text.Encoding.UTF8.GetBytes(blackList);
				xjirvo customResult = recognizer.ajwmxp(image, this.WhiteListBytes, bytes);
				result = customResult;
			}
		}
		return result;
	}

	/// <summary>
	/// Reads the first page, resized, through hhphwb, then keeps only regions whose text has at
	/// least one letter or digit. Their boxes and confidences are collected, so a region such as
	/// "--" adds nothing to the word list, the boxes or the average.
	/// </summary>
	internal IronOcr.OcrPhotoResult ReadPhoto(IronOcr.OcrInputBase input)
	{
		this.IsPhotoScan = (xjirwm.pdciqk(1) != 0);
		Mat image = this.LoadFirstPage(input, xjirwm.pdciqk(1) != 0);
		xjirvo ocrResult = this.hhphwb(image);
		List<string> words = new List<string>();
		List<EvtaLiaware.Drawing.Rectangle> boxes = new List<EvtaLiaware.Drawing.Rectangle>();
		double totalConfidence = (double)xjirwm.pdciqn(1);
		xjirvp[] regions = ocrResult.kcqkug;
		for (int i = xjirwm.pdciqk(0); i < regions.Length; i += xjirwm.pdciqk(1))
		{
			xjirvp region = regions[i];
			bool hasText = region.vtgoyx.Any(char.IsLetterOrDigit);
			if (hasText)
			{
				words.Add(region.vtgoyx);
				// The box is the upright bounding rectangle of the region outline vtgoyw,
				// converted to a pixel Rectangle.
				boxes.Add(this.ToRectangle(region.vtgoyw.BoundingRect()));
				totalConfidence += region.vtgoyy;
			}
		}
		double averageConfidence = totalConfidence / (double)boxes.Count;
		return new IronOcr.OcrPhotoResult(ocrResult.kcqkuh, averageConfidence, words, boxes);
	}

	/// <summary>
	/// Loads every page resized and reads them through ReadPages, which disposes the page Mats. It
	/// joins page texts and applies the same letter-or-digit filter as ReadPhoto. Page numbers are
	/// attached to the result only when more than one page was read.
	/// </summary>
	internal IronOcr.OcrPhotoResult ReadPhotoPages(IronOcr.OcrInputBase input)
	{
		this.IsPhotoScan = (xjirwm.pdciqk(1) != 0);
		Mat[] pages = this.LoadPages(input, xjirwm.pdciqk(1) != 0);
		string text = "";
		double totalConfidence = (double)xjirwm.pdciqn(1);
		double confidenceSum = (double)xjirwm.pdciqn(1);
		List<string> words = new List<string>();
		List<EvtaLiaware.Drawing.Rectangle> boxes = new List<EvtaLiaware.Drawing.Rectangle>();
		List<int> pageNumbers = new List<int>();
		int pageNumber = xjirwm.pdciqk(1);
		xjirvo[] pageResults = this.ReadPages(pages);
		xjirvo[] pageResultArray = pageResults;
		for (int j = xjirwm.pdciqk(0); j < pageResultArray.Length; j += xjirwm.pdciqk(1))
		{
			xjirvo pageResult = pageResultArray[j];
			xjirvp[] regions = pageResult.kcqkug;
			for (int k = xjirwm.pdciqk(0); k < regions.Length; k += xjirwm.pdciqk(1))
			{
				xjirvp region = regions[k];
				bool hasText = region.vtgoyx.Any(char.IsLetterOrDigit);
				if (hasText)
				{
					words.Add(region.vtgoyx);
					boxes.Add(this.ToRectangle(region.vtgoyw.BoundingRect()));
					totalConfidence += region.vtgoyy;
				}
			}
			// Page texts are joined directly; no separator is added between pages.
			text += pageResult.kcqkuh;
			// totalConfidence and boxes are not reset between pages, so they cover every kept word
			// read so far. Example: page one words 0.8 and 1.0 and page two word 0.6 give
			// 2.4 / 3 = 0.8.
			confidenceSum = totalConfidence;
			pageNumbers.Add(pageNumber);
			pageNumber += xjirwm.pdciqk(1);
		}
		double averageConfidence = confidenceSum / (double)boxes.Count;
		bool hasMultiplePages = pageNumbers.Count > xjirwm.pdciqk(1);
		IronOcr.OcrPhotoResult result;
		if (hasMultiplePages)
		{
			result = new IronOcr.OcrPhotoResult(text, averageConfidence, words, boxes, pageNumbers);
		}
		else
		{
			result = new IronOcr.OcrPhotoResult(text, averageConfidence, words, boxes);
		}
		return result;
	}

	/// <summary>
	/// Loads the first page without resizing, finds plates, and reads each straightened plate crop
	/// after UpscaleSmallImage. The upscaled copy is disposed right after reading. Text accumulates
	/// across plates in detection order.
	/// </summary>
	internal IronOcr.OcrLicensePlateResult ReadLicensePlate(IronOcr.OcrInputBase input)
	{
		this.IsLicensePlateScan = (xjirwm.pdciqk(1) != 0);
		Mat image = this.LoadFirstPage(input, xjirwm.pdciqk(0) != 0);
		ValueTuple<List<xjirvr>, Mat[]> plates = this.DetectLicensePlates(image);
		string text = "";
		double totalConfidence = (double)xjirwm.pdciqn(1);
		double confidenceSum = (double)xjirwm.pdciqn(1);
		List<string> plateTexts = new List<string>();
		List<EvtaLiaware.Drawing.Rectangle> boxes = new List<EvtaLiaware.Drawing.Rectangle>();
		Mat[] plateImages = plates.Item2;
		for (int i = xjirwm.pdciqk(0); i < plateImages.Length; i += xjirwm.pdciqk(1))
		{
			Mat plateImage = plateImages[i];
			Mat resizedPlate = this.UpscaleSmallImage(plateImage);
			xjirvo plateResult = this.hhphwb(resizedPlate);
			resizedPlate.Dispose();
			text += plateResult.kcqkuh;
			plateTexts.Add(text);
			xjirvp[] regions = plateResult.kcqkug;
			totalConfidence = (double)xjirwm.pdciqn(1);
			for (int j = xjirwm.pdciqk(0); j < regions.Length; j += xjirwm.pdciqk(1))
			{
				xjirvp region = regions[j];
				totalConfidence += region.vtgoyy;
			}
			// totalConfidence is reset for each plate, so each plate adds its own average. A plate
			// with no regions adds nothing.
			confidenceSum += plateResult.kcqkug.Length > xjirwm.pdciqk(0) ? totalConfidence / (double)plateResult.kcqkug.Length : (double)xjirwm.pdciqn(1);
		}
		// Divides by the number of plate crops, so a plate whose read found no regions still
		// counts toward the denominator.
		double averageConfidence = confidenceSum / (double)plates.Item2.Length;
		// Boxes come from the detector's plate rectangles aqjrdh, not from the OCR regions inside
		// each crop.
		foreach (xjirvr plate in plates.Item1)
		{
			boxes.Add(this.ToRectangle(plate.aqjrdh));
		}
		return new IronOcr.OcrLicensePlateResult(text, boxes, averageConfidence);
	}

	/// <summary>
	/// Accepts one language only. It sets the passport flag so LoadFirstPage corrects orientation,
	/// reads the first page, splits the result into lines with hhphwu and parses the
	/// machine-readable fields from those lines.
	/// </summary>
	internal IronOcr.OcrPassportResult ReadPassport(IronOcr.OcrInputBase input)
	{
		bool hasMultipleLanguages = this.Languages.Count > xjirwm.pdciqk(1);
		if (hasMultipleLanguages)
		{
			throw new IronOcr.ExtensionAdvancedScanException(xjirwl.pdciqh(1396));
		}
		this.IsPassportScan = (xjirwm.pdciqk(1) != 0);
		Mat image = this.LoadFirstPage(input, xjirwm.pdciqk(1) != 0);
		xjirvo ocrResult = this.hhphwb(image);
		string text = ocrResult.kcqkuh;
		xjirvp[] regions = ocrResult.kcqkug;
		double totalConfidence = (double)xjirwm.pdciqn(1);
		totalConfidence += (double)regions[regions.Length - xjirwm.pdciqk(4)].vtgoyy + (double)regions[regions.Length - xjirwm.pdciqk(1)].vtgoyy / (double)xjirwm.pdciqm(4);
		xjirvp[] allRegions = ocrResult.kcqkug;
		for (int i = xjirwm.pdciqk(0); i < allRegions.Length; i += xjirwm.pdciqk(1))
		{
			xjirvp region = allRegions[i];
			totalConfidence += region.vtgoyy;
		}
		double averageConfidence = totalConfidence / (double)ocrResult.kcqkug.Length;
		List<string> lines = this.hhphwu(ocrResult);
		IronOcr.PassportInfo passportInfo = this.ParsePassportInfo(lines);
		return new IronOcr.OcrPassportResult(text, averageConfidence, passportInfo);
	}

	/// <summary>
	/// Loads all pages without resizing and builds a default recognizer plus one recognizer per
	/// language before the page loop, so each model is loaded only once for the whole document. For
	/// every page it detects table structure, builds a layout with hhphxv and reads words through
	/// hhphxu. It then collects text, tables and word regions across pages.
	/// </summary>
	internal IronOcr.OcrDocAdvancedResult ReadDocumentAdvanced(IronOcr.OcrInputBase input)
	{
		Mat[] pages = this.LoadPages(input, xjirwm.pdciqk(0) != 0);
		string text = "";
		double totalConfidence = (double)xjirwm.pdciqn(1);
		double averageConfidence = (double)xjirwm.pdciqn(1);
		int pageNumber = xjirwm.pdciqk(1);
		int wordCount = xjirwm.pdciqk(0);
		List<IronOcr.Extension.AdvancedScan.TableInfo> tableInfos = new List<IronOcr.Extension.AdvancedScan.TableInfo>();
		IronOcr.Extension.AdvancedScan.Tables tables = null;
		List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> regions = new List<IronOcr.Extension.AdvancedScan.NoOutlineRegion>();
		xjirbv modelLoader = new xjirbv();
		xjirvz defaultModel = modelLoader.ahjhbs(xjirwl.pdciqh(6882), xjirwm.pdciqk(0) != 0);
		xjirvi defaultRecognizer = new xjirvi(defaultModel, null)
		{
			hbjwiq = (xjirwm.pdciqk(1) != 0),
			hbjwip = (xjirwm.pdciqk(0) != 0)
		};
		List<xjirvi> languageRecognizers = new List<xjirvi>();
		List<string> languageNames = this.hhphwx(this.Languages);
		foreach (string languageName in languageNames)
		{
			xjirvz languageModel = modelLoader.ahjhbs(languageName, xjirwm.pdciqk(0) != 0);
			xjirvi languageRecognizer = new xjirvi(languageModel, null)
			{
				hbjwiq = (xjirwm.pdciqk(1) != 0),
				hbjwip = (xjirwm.pdciqk(0) != 0)
			};
			languageRecognizers.Add(languageRecognizer);
		}
		Mat[] pageArray = pages;
		for (int j = xjirwm.pdciqk(0); j < pageArray.Length; j += xjirwm.pdciqk(1))
		{
			Mat page = pageArray[j];
			xjirby structure = this.DetectTableStructure(page);
			xjirca layout = this.hhphxv(structure, page);
			// Sorted by Y first and X second, so text order follows position on the page.
			List<xjirvp> words = (from candidate in this.hhphxu(layout, defaultRecognizer, languageRecognizers, languageNames)
				orderby candidate.vtgoyw.BoundingRect().Y, candidate.vtgoyw.BoundingRect().X
				select candidate).ToList<xjirvp>();
			foreach (xjirvp word in words)
			{
				// Words with empty text, or with a confidence not above the threshold, are left
				// out of the text and the average, but they still reach hhphxy and become
				// NoOutlineRegion entries below.
				bool isConfident = word.vtgoyx != "" && (double)word.vtgoyy > (double)xjirwm.pdciqm(9);
				if (isConfident)
				{
					text = text + word.vtgoyx + xjirwl.pdciqh(6906);
					totalConfidence += word.vtgoyy;
					wordCount += xjirwm.pdciqk(1);
				}
			}
			// The list built on earlier pages goes back into hhphxy, and Tables is rebuilt after
			// each page, so the final Tables covers all pages.
			tableInfos = this.hhphxy(words, structure, tableInfos, pageNumber);
			tables = new IronOcr.Extension.AdvancedScan.Tables(tableInfos);
			foreach (xjirvp word in words)
			{
				string name = word.vtgoyx;
				Rect bounds = word.vtgoyw.BoundingRect();
				IronOcr.Extension.AdvancedScan.NoOutlineRegion region = new IronOcr.Extension.AdvancedScan.NoOutlineRegion(this.ToRectangle(bounds), name, pageNumber);
				regions.Add(region);
			}
			pageNumber += xjirwm.pdciqk(1);
		}
		// Averages over the confident words of every page together, not page by page.
		averageConfidence = totalConfidence / (double)wordCount;
		// The recognizers are disposed only here, after the loop; the page Mats are not disposed
		// by this method.
		defaultRecognizer.Dispose();
		foreach (xjirvi languageRecognizer in languageRecognizers)
		{
			languageRecognizer.Dispose();
		}
		return new IronOcr.OcrDocAdvancedResult(text, averageConfidence, tables, regions);
	}

	/// <summary>
	/// Finds line rectangles with hhphwz; when there are any, hhphxc groups them and each group
	/// becomes a candidate table with a copy of its rectangles and hhphxg of the group. hhphxf
	/// derives cell rectangles from the image and groups, and hhphxe matches candidates against
	/// them. With no lines the table set stays null and hhphxq gets an empty cell list.
	/// </summary>
	internal xjirby DetectTableStructure(Mat image)
	{
		List<Rect> cellRects = new List<Rect>();
		List<xjirbw> tableCandidates = new List<xjirbw>();
		xjirbx tableSet = null;
		List<Rect> lineRects = this.hhphwz(image);
		bool hasLines = lineRects.Count() > xjirwm.pdciqk(0);
		xjirby result;
		if (hasLines)
		{
			List<List<Rect>> groups = this.hhphxc(lineRects);
			foreach (List<Rect> group in groups)
			{
				// The candidate gets its own list, so it does not share the group list that hhphxf
				// receives later.
				List<Rect> groupCopy = new List<Rect>();
				foreach (Rect item in group)
				{
					groupCopy.Add(item);
				}
				xjirbw candidate = new xjirbw(groupCopy, this.hhphxg(group), cellRects);
				tableCandidates.Add(candidate);
			}
			// cellRects is reassigned here and then feeds both hhphxe and hhphxq.
			cellRects = this.hhphxf(image, groups);
			List<xjirbw> tables = this.hhphxe(tableCandidates, cellRects);
			tableSet = new xjirbx(tables);
		}
		List<Rect> remainingRects = this.hhphxq(cellRects, image);
		result = new xjirby(tableSet, remainingRects);
		return result;
	}

	/// <summary>
	/// In passport mode, rotates the caller's input in place by the first page's detected angle
	/// before any page is taken. It then decodes the first page as a 3-channel color Mat. When
	/// resizing, the size checks run in the order shown and only the first match applies: very
	/// large and large images shrink by integer division, which drops any remainder, and small ones
	/// grow. Without a match or without resize, the decoded image itself is returned, not a clone.
	/// </summary>
	private Mat LoadFirstPage(IronOcr.OcrInputBase input, bool resize)
	{
		bool detectOrientation = this.IsPassportScan;
		if (detectOrientation)
		{
			List<IronOcr.OcrPageOrientationResult> orientations = input.DetectPageOrientation().ToList<IronOcr.OcrPageOrientationResult>();
			IronOcr.OcrPageOrientationResult orientation = orientations.First<IronOcr.OcrPageOrientationResult>();
			bool isRotated = orientation.RotationAngle != 0;
			if (isRotated)
			{
				input.Rotate(orientation.RotationAngle);
			}
		}
		IronOcr.OcrInputPage page = input.GetPages().First<IronOcr.OcrInputPage>();
		EvtaLiaware.Drawing.AnyBitmap bitmap = page.ToBitmap();
		Mat image = Cv2.ImDecode(bitmap.GetBytes(), ImreadModes.Color);
		int width = image.Size().Width;
		int height = image.Size().Height;
		Mat result = new Mat();
		if (resize)
		{
			bool isVeryLarge = width > xjirwm.pdciqk(49) || height > xjirwm.pdciqk(50);
			if (isVeryLarge)
			{
				// An explicit target size is passed, so OpenCV takes the output size from it and
				// the scale factors play no part.
				result = image.Resize(new Size(width / xjirwm.pdciqk(7), height / xjirwm.pdciqk(7)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
			}
			else
			{
				bool isLarge = width > xjirwm.pdciqk(51) || height > xjirwm.pdciqk(52);
				if (isLarge)
				{
					result = image.Resize(new Size(width / xjirwm.pdciqk(4), height / xjirwm.pdciqk(4)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
				}
				else
				{
					bool isSmall = width < xjirwm.pdciqk(53) || height < xjirwm.pdciqk(54);
					if (isSmall)
					{
						result = image.Resize(new Size(width * xjirwm.pdciqk(4), height * xjirwm.pdciqk(4)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
					}
					else
					{
						bool isVerySmall = width < xjirwm.pdciqk(17) || height < xjirwm.pdciqk(17);
						if (isVerySmall)
						{
							result = image.Resize(new Size(width * xjirwm.pdciqk(8), height * xjirwm.pdciqk(8)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
						}
						else
						{
							result = image;
						}
					}
				}
			}
		}
		else
		{
			result = image;
		}
		return result;
	}

	/// <summary>
	/// Applies the same ordered size checks as LoadFirstPage to every page, with no orientation
	/// step. Each unresized case returns a clone, so every returned Mat is a new object the caller
	/// may dispose.
	/// </summary>
	private Mat[] LoadPages(IronOcr.OcrInputBase input, bool resize)
	{
		IEnumerable<IronOcr.OcrInputPage> pages = input.GetPages();
		List<Mat> images = new List<Mat>();
		foreach (IronOcr.OcrInputPage page in pages)
		{
			EvtaLiaware.Drawing.AnyBitmap bitmap = page.ToBitmap();
			Mat image = Cv2.ImDecode(bitmap.GetBytes(), ImreadModes.Color);
			int width = image.Size().Width;
			int height = image.Size().Height;
			Mat item = new Mat();
			if (resize)
			{
				bool isVeryLarge = width > xjirwm.pdciqk(49) || height > xjirwm.pdciqk(50);
				if (isVeryLarge)
				{
					item = image.Resize(new Size(width / xjirwm.pdciqk(7), height / xjirwm.pdciqk(7)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
				}
				else
				{
					bool isLarge = width > xjirwm.pdciqk(51) || height > xjirwm.pdciqk(52);
					if (isLarge)
					{
						item = image.Resize(new Size(width / xjirwm.pdciqk(4), height / xjirwm.pdciqk(4)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
					}
					else
					{
						bool isSmall = width < xjirwm.pdciqk(53) || height < xjirwm.pdciqk(54);
						if (isSmall)
						{
							item = image.Resize(new Size(width * xjirwm.pdciqk(4), height * xjirwm.pdciqk(4)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
						}
						else
						{
							bool isVerySmall = width < xjirwm.pdciqk(17) || height < xjirwm.pdciqk(17);
							if (isVerySmall)
							{
								item = image.Resize(new Size(width * xjirwm.pdciqk(8), height * xjirwm.pdciqk(8)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
							}
							else
							{
								item = image.Clone();
							}
						}
					}
				}
			}
			else
			{
				item = image.Clone();
			}
			images.Add(item);
		}
		return images.ToArray();
	}

	/// <summary>
	/// Loads the detection model and labels on every call and stores them in the properties. It
	/// then maps each detected plate through qutkey.UnRotateMat. The returned plates and crops are
	/// in the same order, so index i in each refers to the same plate.
	/// </summary>
	private ValueTuple<List<xjirvr>, Mat[]> DetectLicensePlates(Mat image)
	{
		xjirbv modelLoader = new xjirbv();
		this.PlateDetectionModel = modelLoader.ahjhbu();
		xjirvs detector = new xjirvs(this.PlateDetectionModel, null, default(Size?));
		this.PlateLabels = modelLoader.ahjhbv();
		List<xjirvr> plates = detector.qutket(image, this.PlateLabels);
		Mat[] plateImages = plates.Select(plate => this.qutkey.UnRotateMat(image, plate)).ToArray<Mat>();
		return new ValueTuple<List<xjirvr>, Mat[]>(plates, plateImages);
	}

	/// <summary>
	/// Copies position and size unchanged and tags them as pixels.
	/// </summary>
	private Rectangle ToRectangle(Rect rect)
	{
		int x = rect.X;
		int y = rect.Y;
		int width = rect.Width;
		int height = rect.Height;
		Rectangle result = new Rectangle(x, y, width, height, EvtaLiaware.Drawing.MeasurementUnits.Pixels);
		return result;
	}

	/// <summary>
	/// Enlarges only when both width and height are below their thresholds; width and height get
	/// separate factors. Otherwise it returns a clone, so the caller can dispose the result without
	/// touching the input.
	/// </summary>
	private Mat UpscaleSmallImage(Mat image)
	{
		Mat result = new Mat();
		int width = image.Size().Width;
		int height = image.Size().Height;
		bool isSmall = width < xjirwm.pdciqk(32) && height < xjirwm.pdciqk(55);
		if (isSmall)
		{
			result = image.Resize(new Size(width * xjirwm.pdciqk(8), height * xjirwm.pdciqk(7)), (double)xjirwm.pdciqn(1), (double)xjirwm.pdciqn(1), InterpolationFlags.Linear);
		}
		else
		{
			result = image.Clone();
		}
		return result;
	}

	/// <summary>
	/// Clamps each edge on its own, so a rectangle partly outside the image is cut at the image
	/// border, and one fully outside collapses to zero width or height.
	/// </summary>
	private Rect ClampRect(Rect rect, Size size)
	{
		return Rect.FromLTRB(this.Clamp(rect.Left, xjirwm.pdciqk(0), size.Width), this.Clamp(rect.Top, xjirwm.pdciqk(0), size.Height), this.Clamp(rect.Right, xjirwm.pdciqk(0), size.Width), this.Clamp(rect.Bottom, xjirwm.pdciqk(0), size.Height));
	}

	/// <summary>
	/// The lower bound is tested first. Example: Clamp(15, 0, 10) returns 10 and Clamp(-3, 0, 10)
	/// returns 0.
	/// </summary>
	private int Clamp(int value, int min, int max)
	{
		bool isBelow = value < min;
		int result;
		if (isBelow)
		{
			result = min;
		}
		else
		{
			bool isAbove = value > max;
			if (isAbove)
			{
				result = max;
			}
			else
			{
				result = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Six helpers pull the fields from the lines, and dtbskc converts the nationality code. Each
	/// date is parsed with one exact format; the TryParseExact result is ignored, so an unparsable
	/// date stays DateTime.MinValue and is formatted as that value.
	/// </summary>
	private IronOcr.PassportInfo ParsePassportInfo(List<string> lines)
	{
		string type = this.hhphxz(lines);
		string countryCode = this.hhphya(lines);
		string names = this.hhphyb(lines);
		string nationalityCode = this.hhphyc(lines);
		string birthDateText = this.hhphyd(lines);
		string expiryDateText = this.hhphye(lines);
		dtbskc converter = new dtbskc();
		string nationality = converter.cnjggh(nationalityCode);
		DateTime birthDate;
		DateTime.TryParseExact(birthDateText, xjirwl.pdciqh(6824), null, DateTimeStyles.None, out birthDate);
		DateTime expiryDate;
		DateTime.TryParseExact(expiryDateText, xjirwl.pdciqh(6824), null, DateTimeStyles.None, out expiryDate);
		IronOcr.PassportInfo result = new IronOcr.PassportInfo(type, countryCode, names, nationality, birthDate.ToString(xjirwl.pdciqh(6794)), expiryDate.ToString(xjirwl.pdciqh(6794)));
		return result;
	}
}
