namespace Renlaza.Application.Services.Utils
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.IO;
using FileInfo = System.IO.FileInfo;
	using System.Linq;
	using System.Net;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Runtime.Serialization;
	using System.ServiceModel.Web;
	using System.Threading;
	using System.Threading.Tasks;
	using Renlaza.ASMS.Business;
	using Renlaza.ASMS.Entities;
	using Renlaza.ASMS.Interfaces;
	using Renlaza.Common.Security;

	/// <summary>
	/// Class file
	/// </summary>
	public class File
	{
		/// <summary>Gets or sets path to file the current</summary>
		/// <value>Description of the value</value>
		public static string PathToDelete { get => pathToDelete; set => pathToDelete = value; }

		/// <summary>Gets or sets path to file the current</summary>
		/// <value>Description of the value</value>
		public static string PathToFile { get => pathToFile; set => pathToFile = value; }

		/// <summary>Gets or sets path to file additionals</summary>
		/// <value>Description of the value</value>
		public static string PathToFileAdditionals { get => pathToFileAdditionals; set => pathToFileAdditionals = value; }

		/// <summary>Gets path to file temp</summary>
		private static string pathToDelete = string.Format(@"{0}TempFiles\{1}\{2}\", GetCurrent(), RenlazaPrincipal.Current.TenantId, ASMS.Entities.Generic.GetCurrentUser().Value.ToString());

		/// <summary>Gets path of current file </summary>
		private static string pathToFile = string.Format(@"{0}TempFiles\{1}\{2}\{3}\", GetCurrent(), RenlazaPrincipal.Current.TenantId, ASMS.Entities.Generic.GetCurrentUser().Value.ToString(), RenlazaPrincipal.Current.Token.ToString());

		/// <summary>Gets path of current file </summary>
		private static string pathToFileAdditionals = string.Format(@"{0}TempFiles\{1}\{2}\{3}", GetCurrent(), RenlazaPrincipal.Current.TenantId, ASMS.Entities.Generic.GetCurrentUser().Value.ToString(), RenlazaPrincipal.Current.Token.ToString());

		/// <summary>Gets the application base directory</summary>
		/// <returns>Returns the base directory</returns>
		public static string GetCurrent()
		{
			// The base directory anchors every temp upload path below.
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
		/// Create ParseFileStream
		/// </summary>
		/// <param name="data">Parameter data</param>
		/// <param name="contentType">Parameter contentType</param>
		/// <returns>Returns request file data</returns>
		public static async Task<RequestFileData> ParseFileStream(Stream data, string contentType)
		{
			RequestFileData requestFileData = new RequestFileData();

			if (data != null)
			{
				// The content-type header must carry the multipart boundary, or
				// ReadAsMultipartAsync cannot split the body.
				HttpContent content = new StreamContent(data) { Headers = { ContentType = MediaTypeHeaderValue.Parse(contentType) } };
				var request = await content.ReadAsMultipartAsync();
				// A missing denyExtensions setting throws here; an empty one blocks nothing.
				var extensionsNotAllowed = ConfigurationSettings.AppSettings["denyExtensions"].ToString();
				var deniedExtensions = new List<string>();
				if (!string.IsNullOrWhiteSpace(extensionsNotAllowed))
				{
					// Entries are lower-cased and trimmed, so "exe, bat" blocks "exe" and "bat".
					deniedExtensions = extensionsNotAllowed.ToLower().Split(',').Select(x => x.Trim()).ToList();
				}

				foreach (HttpContent ctnt in request.Contents)
				{
					string fileName = ctnt.Headers.ContentDisposition.FileName;
					if (!string.IsNullOrWhiteSpace(fileName))
					{
						// The filename arrives quoted in Content-Disposition; Path.GetFileName
						// then drops any client-sent directory part.
						fileName = fileName.Replace("\"", "");
						fileName = Path.GetFileName(fileName);
						// The extension is the text after the last dot; a name without a dot is
						// checked in full.
						if (!deniedExtensions.Contains(fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower()))
						{
							Stream s = await ctnt.ReadAsStreamAsync();
							// File streams stay open for the caller; a repeated file name throws
							// on Add.
							requestFileData.Files.Add(fileName, s);
						}
					}
					else
					{
						// Parts without a filename are treated as form fields and read fully as
						// text.
						string key = ctnt.Headers.ContentDisposition.Name;
						key = key.Replace("\"", "");
						using (Stream s = await ctnt.ReadAsStreamAsync())
						using (StreamReader sr = new StreamReader(s, true))
						{
							string val = sr.ReadToEnd();
							// A repeated field name throws on Add.
							requestFileData.Form.Add(key, val);
						}
					}
				}
			}

			return requestFileData;
		}

		/// <summary>
		///  Create a temporal file.
		/// </summary>
		/// <param name="description">Parameter where description the file</param>
		/// <param name="uploadType">Parameter where  upload type</param>
		/// <param name="additionalFieldId">Parameter where additional field id</param>
		/// <param name="itemId">Parameter where item id</param>
		/// <param name="userId">Parameter where value user id</param>
		/// <param name="itemType">Parameter where value item type</param>
		/// <param name="concept">Parameter value where concept</param>
		/// <param name="tempItemId">Parameter where  temporal itemId</param>
		/// <param name="fileIsPublic">Parametre where file is public </param>
		public static void SaveTempFiles(
			string description,
			Generic.UploadType uploadType,
			int? additionalFieldId,
			int itemId,
			int userId,
			RenlazaType itemType,
			Generic.RelatedType concept,
			int tempItemId,
			bool fileIsPublic = true)
		{
			string currentPath = PathToFile + concept.ToString() + @"\" + tempItemId.ToString() + @"\";
			string currentPathAdditional = string.Format(
				@"{0}\{1}\{2}\AdditionalField\",
				PathToFileAdditionals,
				concept,
				tempItemId.ToString());
			if (Directory.Exists(currentPath))
			{
				if (Directory.Exists(currentPath))
				{
					// The folder name, not the fileIsPublic argument, decides whether files are
					// uploaded as public.
					if (Directory.Exists(currentPath + "True\\"))
					{
						DirectoryInfo directoryPublic = new DirectoryInfo(currentPath + "True\\");
						FileInfo[] filesPublic = directoryPublic.GetFiles();
						FileList(directoryPublic, filesPublic, description, itemId, itemType, concept, tempItemId, true, currentPathAdditional);
					}

					if (Directory.Exists(currentPath + "False\\"))
					{
						DirectoryInfo directoryNotPublic = new DirectoryInfo(currentPath + "False\\");
						FileInfo[] filesNotPublic = directoryNotPublic.GetFiles();
						FileList(directoryNotPublic, filesNotPublic, description, itemId, itemType, concept, tempItemId, false, currentPathAdditional);
					}
				}

				// The additional-field folder is removed without being uploaded.
				if (Directory.Exists(currentPathAdditional))
				{
					Directory.Delete(currentPathAdditional, true);
				}

				// Removes the whole temp item folder, including anything not uploaded above.
				Directory.Delete(PathToFile + concept.ToString() + @"\" + tempItemId.ToString() + @"\", true);
			}
		}

		/// <summary>
		/// file of list
		/// </summary>
		/// <param name="directory">directory</param>
		/// <param name="files">files</param>
		/// <param name="description">description</param>
		/// <param name="itemId">itemId</param>
		/// <param name="itemType">itemType</param>
		/// <param name="concept">concept</param>
		/// <param name="tempItemId">tempItemId</param>
		/// <param name="fileIsPublic">fileIsPublic</param>
		/// <param name="pathAdditional">Path of additional</param>
		/// <returns>Returns a file result</returns>
		internal static List<FileResult> FileList(
			DirectoryInfo directory,
			FileInfo[] files,
			string description,
			int itemId,
			RenlazaType itemType,
			Generic.RelatedType concept,
			int tempItemId,
			bool fileIsPublic,
			string pathAdditional)
		{
			var fileUploadId = 0;
			var listFileResult = new List<FileResult>();
			IFiles iFilesFactory = Factory.Resolve<IFiles>();
			if (files.Length != 0)
			{
				foreach (FileInfo file in files)
				{
					string fileName = file.Name;
					string fileUrl = directory.ToString() + file.Name;
					// The stream is closed only after the upload returns; if UploadFile throws, it
					// stays open and the file is not deleted.
					Stream fileStream = file.OpenRead();
					fileUploadId = iFilesFactory.UploadFile(fileName, description, fileStream, itemId, itemType, fileIsPublic);

					// A positive id means a new upload, zero an update, and a negative id a
					// failure that turns the response into a 500.
					if (fileUploadId > 0)
					{
						listFileResult.Add(new FileResult() { FileName = fileName, Result = true, Url = fileUrl });
					}
					else if (fileUploadId.Equals(0))
					{
						listFileResult.Add(new FileResult() { FileName = fileName, Result = true, Info = "FileUpdate" });
					}
					else
					{
						listFileResult.Add(new FileResult() { FileName = fileName, Result = false, Info = "UnableToUploadToAFS" });
						WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
					}

					fileStream.Close();
					// The temp file is deleted whatever the upload result.
					file.Delete();
				}
			}

			return listFileResult;
		}

		/// <summary>
		/// Create DeleteTempFiles
		/// </summary>
		/// <param name="concept">Parameter concept</param>
		/// <param name="itemId">Parameter item id</param>
		/// <param name="additionalFieldId">Parameter additional field Id</param>
		/// <returns>Returns a boolean</returns>
		public static bool DeleteTempFiles(Generic.RelatedType? concept, int? itemId = null, int? additionalFieldId = null)
		{
			bool result = false;
			string currentPath = string.Empty;
			// The combination of supplied arguments picks the folder; any other combination leaves
			// the path empty and nothing is deleted.
			if (itemId.HasValue && !additionalFieldId.HasValue && concept.HasValue)
			{
				currentPath = PathToFile + concept.ToString() + "\\" + itemId.Value.ToString() + "\\";
			}
			else if (itemId.Equals(null) && additionalFieldId.Equals(null) && !concept.HasValue)
			{
				// With no arguments the whole user folder for the tenant is removed, across all
				// tokens.
				currentPath = PathToDelete;
			}
			else if (itemId.HasValue && additionalFieldId.HasValue && concept.HasValue)
			{
				currentPath = PathToFileAdditionals + "\\" + concept.ToString() + "\\" + itemId.ToString() + "\\AdditionalField\\" + additionalFieldId.ToString() + "\\";
			}
			else if (!itemId.HasValue && concept.HasValue)
			{
				currentPath = PathToFile + concept.ToString() + "\\";
			}

			if (Directory.Exists(currentPath))
			{
				// Attributes such as read-only are cleared so that the recursive delete does not
				// fail on them.
				DirectoryInfo dir = new DirectoryInfo(currentPath) { Attributes = FileAttributes.Normal };
				foreach (var info in dir.GetFileSystemInfos("*", SearchOption.AllDirectories))
				{
					if (info is FileInfo)
					{
						info.Attributes = FileAttributes.Normal;
					}
				}

				// The short pause gives handles released just before time to close before
				// deletion.
				Thread.Sleep(100);
				dir.Delete(true);
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Create GetContentType
		/// </summary>
		/// <param name="imageType">Parameter image type</param>
		/// <returns> Return content type </returns>
		public static string GetContentType(string imageType)
		{
			string result = string.Empty;

			// Accepts the extension without a dot, in any case; a null argument throws.
			switch (imageType.ToUpper())
			{
				case "BMP":
				case "DIB":
					result = "image/bmp";
					break;
				case "COD":
					result = "image/cis-cod";
					break;
				case "GIF":
					result = "image/gif";
					break;
				case "IEF":
					result = "image/ief";
					break;
				case "JPE":
				case "JPEG":
				case "JPG":
					result = "image/jpeg";
					break;
				case "JFIF":
					result = "image/pjpeg";
					break;
				case "PNG":
				case "PNZ":
					result = "image/png";
					break;
				case "SVG":
				case "SVGZ":
					result = "image/svg+xml";
					break;
				case "TIF":
				case "TIFF":
					result = "image/tiff";
					break;
				case "RF":
					result = "image/vnd.rn-realflash";
					break;
				case "WBMP":
					result = "image/vnd.wap.wbmp";
					break;
				case "RAS":
					result = "image/x-cmu-raster";
					break;
				case "CMX":
					result = "image/x-cmx";
					break;
				case "ICO":
					result = "image/x-icon";
					break;
				case "ART":
					result = "image/x-jg";
					break;
				case "PNM":
					result = "image/x-portable-anymap";
					break;
				case "PBM":
					result = "image/x-portable-bitmap";
					break;
				case "PGM":
					result = "image/x-portable-graymap";
					break;
				case "PPM":
					result = "image/x-portable-pixmap";
					break;
				case "RGB":
					result = "image/x-rgb";
					break;
				case "XBM":
					result = "image/x-xbitmap";
					break;
				case "XPM":
					result = "image/x-xpixmap";
					break;
				case "XWD":
					result = "image/x-xwindowdump";
					break;
				default:
					// Unknown extensions throw instead of returning a default type.
					throw new ArgumentException("InvalidFileType");
			}

			return result;
		}

		/// <summary>
		/// Clas FileResult
		/// </summary>
		[DataContract]
		public class FileResult
		{
			/// <summary>Gets or sets the description</summary>
			[DataMember(Name = "description")]
			public string Description { get; set; }

			/// <summary>Gets or sets the file name</summary>
			[DataMember(Name = "fileName")]
			public string FileName { get; set; }

			/// <summary>Gets or sets the information</summary>
			[DataMember(Name = "info")]
			public string Info { get; set; }

			/// <summary>Gets or sets the result</summary>
			[DataMember(Name = "result")]
			public bool Result { get; set; }

			/// <summary>Gets or sets the URL</summary>
			[DataMember(Name = "url")]
			public string Url { get; set; }
		}

		/// <summary>
		/// class request files data
		/// </summary>
		public class RequestFileData
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="RequestFileData"/> class
			/// </summary>
			public RequestFileData() 
			{
				this.Form = new Dictionary<string, string>();
				this.Files = new Dictionary<string, Stream>();
			}

			/// <summary>Gets or sets the files</summary>
			public Dictionary<string, Stream> Files { get; set; }

			/// <summary>Gets or sets the form</summary>
			public Dictionary<string, string> Form { get; set; }
		}
	}

	/// <summary>
    /// Get Relational Type
    /// </summary>
    public static class GetRelationType
    {
		/// <summary>
		/// Method where relation type
		/// </summary>
		/// <param name="relatedItemType">Parametre where related item type</param>
		/// <param name="itemType">Parametre where item type</param>
		/// <param name="isSolution">Parametre where is solution </param>
		/// <returns>Returns a integer </returns>
		public static int GetId(RenlazaType relatedItemType, RenlazaType itemType, bool isSolution)
		{
			int type = 0;
			if (relatedItemType == RenlazaType.KnowlegeBase)
			{
				switch (itemType)
				{
					case RenlazaType.PQR:
						type = isSolution ? (int)RelationTypes.KnowledgeBasePqrSolution : (int)RelationTypes.KnowledgeBasePqr;
						break;
					case RenlazaType.Task:
						type = isSolution ? (int)RelationTypes.KnowledgeBaseTicketSolution : (int)RelationTypes.KnowledgeBaseTicket;
						break;
					case RenlazaType.Request:
						type = isSolution ? (int)RelationTypes.KnowledgeBaseRequestSolution : (int)RelationTypes.KnowledgeBaseRequest;
						break;
					case RenlazaType.Incident:
						type = isSolution ? (int)RelationTypes.KnowledgeBaseIncidentSolution : (int)RelationTypes.KnowledgeBaseIncident;
						break;
					default:
						// Any other item type under the knowledge base falls back to the PQR
						// solution relation.
						type = (int)RelationTypes.KnowledgeBasePqrSolution;
						break;
				}
			}

			// Zero means the related item is not a knowledge base.
			return type;
		}
    }

	/// <summary>
	/// class Item 
	/// </summary>
	public static class Item
	{
		/// <summary>
		/// get NohtmlText
		/// </summary>
		/// <param name="originalText">Parameter original text</param>
		/// <returns> Returns a string</returns>
		public static string GetNohtmlText(string originalText) //// metodo que reemplaza el html
		{
			if (originalText == null)
			{
				return originalText;
			}

			string newsPage = originalText;
			string result = string.Empty;
			// A newline is added after each closing paragraph so paragraph breaks survive tag
			// removal.
			var regexBr = "</p>";
			var replacementBr = "</p>\n";
			newsPage = System.Text.RegularExpressions.Regex.Replace(newsPage, regexBr, replacementBr);

			string stringRegex = "<.*?>";
			// The lazy pattern removes each tag up to its first closing bracket; it does not cross
			// lines, so tags split by a newline remain.
			result = System.Text.RegularExpressions.Regex.Replace(newsPage, stringRegex, string.Empty);

			var stringRegexNew = "<[^>]+>|&nbsp;";
			// Needs an HttpContext; entities are decoded first, so encoded tags such as
			// "&lt;b&gt;" become tags and are removed here.
			string withoutHtml = System.Text.RegularExpressions.Regex.Replace(System.Web.HttpContext.Current.Server.HtmlDecode(result), stringRegexNew, string.Empty);

			// Line breaks become spaces in the end, so paragraphs stay apart on one line, and
			// double spaces are halved once.
			return withoutHtml.Trim().Replace("\n", " ").Replace("\r", string.Empty).Replace("  ", " ");
		}
	}
}
