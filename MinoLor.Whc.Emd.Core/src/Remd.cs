/*
 * Wraps blocking HTTP calls to a regional electronic medical document storage service, an
 * HTML-to-PDF service and an XML-generation service, and turns each outcome into an
 * OperationResult instead of throwing. SendDocument posts a document as JSON. SearchEmd runs a GET
 * query, and GetContent, GetXslContent and GetRegInfo build on it to pull one piece of data from
 * its response. Every public method catches its own exceptions, so callers only need to check the
 * result type. The private helpers flatten the storage service's error payloads into Result.Error
 * arrays and tag internal failures with the UnexpectedError key.
 */
using Newtonsoft.Json;
using MinoLor.Pdf.Dto.Models;
using MinoLor.Whc.Common.Dto.Result;
using MinoLor.Whc.Emd.Dto;
using MinoLor.Whc.Emd.Dto.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Result = MinoLor.Whc.Common.Dto.Result;

namespace MinoLor.Whc.Emd.Core
{
	public static class Remd
	{
		/// <summary>
		/// Key for errors that come from transport failures, exceptions or malformed responses,
		/// rather than from the service's own error codes.
		/// </summary>
		public static readonly string UnexpectedError = "unexpected";


		public static OperationResult<object> SendDocument(MedDocumentReq medDocumentReq, string remdUrl)
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// Dates go out as day precision only, so any time part is dropped.
					// DefaultValueHandling.Ignore leaves out members that hold their type's
					// default (null, 0, false) instead of sending them.
					var settings = new JsonSerializerSettings { DateFormatString = "yyyy-MM-dd", DefaultValueHandling = DefaultValueHandling.Ignore };

					StringContent content = new StringContent(JsonConvert.SerializeObject(medDocumentReq, settings), Encoding.UTF8, "application/json");

					// Reading .Result blocks the calling thread until the request finishes. A
					// failure here surfaces as an exception, which the catch below turns into an
					// error result.
					HttpResponseMessage response = client.PostAsync(remdUrl, content).Result;
					if (response.IsSuccessStatusCode == false)
					{
						// Only a 400 response is expected to carry a structured RemdResponse body.
						// Other failure codes are reported through the status code and reason
						// phrase alone.
						if (response.StatusCode == HttpStatusCode.BadRequest)
						{
							RemdResponse remdResult = Deserialize<RemdResponse>(response.Content.ReadAsStringAsync().Result);
							return OperationResult<object>.Error(GetErrors(remdResult), null);
						}

						return OperationResult<object>.Error(
							$"Ошибка обращения к сервису регионального хранилища ЭМД: " +
							$"Код ошибки HTTP: '{(int)response.StatusCode}'. " +
							$"Описание ошибки: '{response.ReasonPhrase}'"
							, null);
					}

					return OperationResult<object>.Success(null);
				}
			}
			catch (Exception ex)
			{
				return OperationResult<object>.Error(GetUnexpectedError($"Ошибка во время обращения к сервису регионального хранилища ЭМД: {ex.Message}"), null);
			}
		}

		/// <summary>
		/// Builds the query URL from the request, sends a GET and deserializes the body as T
		/// without checking the HTTP status. Success or failure is judged only by the Status field
		/// in the body, where the value "error" produces the service's own errors.
		/// </summary>
		public static OperationResult<T> SearchEmd<T>(SearchRequest req, string remdUrl) where T : BaseEmdResponse
		{
			try
			{
				var url = req.BuildParameterUriString(remdUrl);
				using (HttpClient httpClient = new HttpClient())
				{
					var bodyStr = httpClient.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
					var searchResponse = Deserialize<T>(bodyStr);
					if (searchResponse.Status == "error")
						return OperationResult<T>.Error(GetErrors(searchResponse), default);

					return OperationResult<T>.Success(searchResponse);
				}
			}
			catch (Exception ex)
			{
				// Covers deserialization failures and the case where GetErrors finds no error
				// details.
				return OperationResult<T>.Error(GetUnexpectedError($"Ошибка во время поиска документов в хранилища ЭМД: {ex.Message}"), default);
			}
		}

		public static OperationResult<string> GetContent(Guid emdGuid, string remdUrl)
		{
			try
			{
				// SearchEmd already catches its own exceptions, so a failure arrives here as an
				// Error result and its error list is passed on unchanged.
				var searchResult = SearchEmd<SignedContentResponse>(new SignedContentRequest(emdGuid), remdUrl);
				if (searchResult.Result == ResultType.Error)
					return OperationResult<string>.Error(searchResult.Errors, null);

				var result = searchResult.Data;

				// A successful search can still lack content. That case becomes an unexpected
				// error, and the whole response is serialized into the message for diagnosis.
				if (result.DocContent == null || string.IsNullOrEmpty(result.DocContent.Data))
					return OperationResult<string>.Error(
						GetUnexpectedError($"Не удалось получить содержимое документа с локальным идентификатором {emdGuid}." +
						$" Содержимое ответа РЭМД: {JsonConvert.SerializeObject(result)}"), null);

				return OperationResult<string>.Success(result.DocContent.Data);
			}
			catch (Exception ex)
			{
				return OperationResult<string>.Error($"Ошибка во время получения ЭМД из хранилища: {ex.Message}", null);
			}
		}

		public static OperationResult<string> GetXslContent(Guid emdGuid, string remdUrl)
		{
			try
			{
				var searchResult = SearchEmd<XslContentResponse>(new XslContentRequest(emdGuid), remdUrl);
				if (searchResult.Result == ResultType.Error)
					return OperationResult<string>.Error(searchResult.Errors, null);

				var result = searchResult.Data;
				// Same emptiness check as GetContent, applied to the print-form data.
				if (string.IsNullOrEmpty(result.Data))
					return OperationResult<string>.Error(
						GetUnexpectedError($"Не удалось получить печатную форму документа с локальным идентификатором {emdGuid}." +
						$" Содержимое ответа РЭМД: {JsonConvert.SerializeObject(result)}"), null);

				return OperationResult<string>.Success(result.Data);
			}
			catch (Exception ex)
			{
				return OperationResult<string>.Error($"Ошибка во время получения печатной формы ЭМД из хранилища: {ex.Message}", null);
			}
		}

		public static OperationResult<RegInfo> GetRegInfo(Guid emdGuid, string remdUrl)
		{
			try
			{
				var searchResult = SearchEmd<SearchEmdResponse>(new SearchEmdRequest { LocalUid = emdGuid }, remdUrl);
				if (searchResult.Result == ResultType.Error)
					return OperationResult<RegInfo>.Error(searchResult.Errors, null);

				// Thrown inside this method's own try, so it comes back as an unexpected-error
				// result, not as an exception to the caller.
				if (searchResult.Data == null || searchResult.Data.Content == null || searchResult.Data.Content.Count() == 0)
					throw new Exception($"Ответ запроса на поиск документа с идентификатором {emdGuid} не содержит данных. Содержимое ответа {JsonConvert.SerializeObject(searchResult.Data)}");

				// Only the first match is used; any further entries are ignored.
				MedDocumentReq medDocRelation = searchResult.Data.Content.ElementAt(0);
				var regInfo = new RegInfo
				{
					EmdrId = medDocRelation.EmdrId,
					RegistrationDate = medDocRelation.RegistrationDate ?? new DateTime(1900, 1, 1),
					Error = medDocRelation.Error,
					Status = medDocRelation.Status
				};

				return OperationResult<RegInfo>.Success(regInfo);
			}
			catch (Exception ex)
			{
				return OperationResult<RegInfo>.Error(GetUnexpectedError($"Ошибка во время получения данных о регистрации ЭМД: {ex.Message}"), null);
			}
		}

		public static OperationResult<string> ConvertToPdf(string htmlStr, string pdfServiceUrl)
		{
			try
			{
				PdfRequest reqData = new PdfRequest { Data = htmlStr };

				// Standard relative URI resolution: if the base URL lacks a trailing slash, its
				// last path segment is replaced by the relative path rather than extended by it.
				Uri requestUri = new Uri(new Uri(pdfServiceUrl), "api/htmltopdf/convert");
				using (HttpClient client = new HttpClient())
				{
					StringContent content = new StringContent(JsonConvert.SerializeObject(reqData), Encoding.UTF8, "application/json");

					HttpResponseMessage response = client.PostAsync(requestUri, content).Result;
					if (response.IsSuccessStatusCode == false)
					{
						return OperationResult<string>.Error(GetUnexpectedError(
							"Ошибка обращения к сервису PDF: " +
							$"Код ошибки HTTP '{(int)response.StatusCode}'. " +
							$"Описание ошибки: '{response.ReasonPhrase}'"), null);
					}

					// On success the PDF service's body is taken to be a serialized
					// OperationResult<string>, so its own success or error result is returned as
					// is.
					return Deserialize<OperationResult<string>>(response.Content.ReadAsStringAsync().Result);
				}
			}
			catch (Exception ex)
			{
				return OperationResult<string>.Error(GetUnexpectedError("Ошибка во время преобразования документа в PDF: " + GetExceptionMessage(ex)), null);
			}
		}

		public static OperationResult<string> GetXml(int docId, Guid emdTypeGuid, Guid dtdGuid, string xmlServiceUrl, string ticket)
		{
			try
			{
				string method = string.Empty;
				// First match wins. Directions is the only type that also needs the DTD
				// identifier, which picks "direction" or "lbrdirection". A Directions document
				// with any other DTD falls through to the empty-method error.
				if (emdTypeGuid == EmdTypeGuids.MseExamination)
					method = "mse";
				else if (emdTypeGuid == EmdTypeGuids.BirthCertificate)
					method = "birthcertificate";
				else if (emdTypeGuid == EmdTypeGuids.PathomorphologyResearch)
					method = "pathologyprotocol";
				else if (emdTypeGuid == EmdTypeGuids.DriverCertificate)
					method = "drivercertificate";
				else if (emdTypeGuid == EmdTypeGuids.DeathCerificate)
					method = "deathcertificate";
				else if (emdTypeGuid == EmdTypeGuids.Telemedcons)
					method = "telemedcons";
				else if (emdTypeGuid == EmdTypeGuids.Epicrisis)
					method = "tap";
				else if (emdTypeGuid == EmdTypeGuids.Directions && dtdGuid == EmdDtdGuids.Direction)
					method = "direction";
				else if (emdTypeGuid == EmdTypeGuids.Directions && dtdGuid == EmdDtdGuids.Research)
					method = "lbrdirection";
				else if (emdTypeGuid == EmdTypeGuids.SttEpicrisis)
					method = "stttap";

				if (string.IsNullOrEmpty(method))
					return OperationResult<string>.Error(GetUnexpectedError("Не удалось определить метод для формирования СЭМД по типу ЭМД."), null);

				// Example: method "mse" and docId 42 give the relative path document/xml/mse/42
				// under the service base URL.
				Uri requestUri = new Uri(new Uri(xmlServiceUrl), $"document/xml/{method}/{docId}");

				using (HttpClient client = new HttpClient())
				{
					// The caller's ticket is sent as a custom header on this single request.
					client.DefaultRequestHeaders.Add("ticket", ticket);

					HttpResponseMessage response = client.GetAsync(requestUri).Result;
					if (response.IsSuccessStatusCode == false)
					{
						// For a 400 the response body text is returned as a plain message, without
						// the unexpected-error key.
						if (response.StatusCode == HttpStatusCode.BadRequest)
							return OperationResult<string>.Error($"Ошибка обращения к сервису XML: {response.Content.ReadAsStringAsync().Result}", null);

						return OperationResult<string>.Error(GetUnexpectedError(
							"Ошибка обращения к сервису XML: " +
							$"Код ошибки HTTP '{(int)response.StatusCode}'. " +
							$"Описание ошибки: '{response.ReasonPhrase}'"), null);
					}

					return OperationResult<string>.Success(response.Content.ReadAsStringAsync().Result);
				}
			}
			catch (Exception ex)
			{
				return OperationResult<string>.Error(GetUnexpectedError("Ошибка формирования СЭМД: " + GetExceptionMessage(ex)), null);
			}
		}


		/// <summary>
		/// Обработка ошибок. Используются Errors (если они есть), иначе Error.FieldErrors (если они есть),
		/// иначе создается ошибка из Error с ключом Error.Code
		/// </summary>
		private static Result.Error[] GetErrors(BaseEmdResponse response)
		{
			Result.Error[] errors;
			if (response.Errors != null && response.Errors.Length > 0)
				errors = ProcessEmdReqErrors(response.Errors);
			else if (response.Error.FieldErrors != null && response.Error.FieldErrors.Length > 0)
				errors = ProcessFieldErrors(response.Error.FieldErrors);
			else
				errors = ProcessEmdReqErrors(new[] { response.Error });

			// Fires when the chosen source produced an empty array, for example when a single
			// Error converts to an empty list. The exception is caught by the calling method.
			if (errors == null || errors.Length == 0)
				throw new Exception($"Ответ не содержит положительного статуса или описания ошибок. Содержимое ответа: {response}");

			return errors;
		}

		private static Result.Error[] ProcessFieldErrors(FieldError[] fieldErrors)
		{
			List<Result.Error> errors = new List<Result.Error>();
			// Field errors carry no code, so the key is left empty and the field name goes into
			// the message text instead.
			errors.AddRange(fieldErrors.Select(error => new Result.Error()
			{
				Key = string.Empty,
				Message = $"Поле \"{error.Field}\": {error.Message}"
			}));

			return errors.ToArray();
		}

		private static Result.Error[] ProcessEmdReqErrors(RemdError[] emdErrors)
		{
			List<Result.Error> errors = new List<Result.Error>();
			errors.AddRange(emdErrors.Select(error => new Result.Error()
			{
				Key = error.Code,
				Message = error.Message
			}));

			return errors.ToArray();
		}

		/// <summary>
		/// throws Exception (if error occured)
		/// </summary>
		private static T Deserialize<T>(string content)
		{
			try
			{
				// Only JsonSerializationException is rewrapped with the raw content. Other
				// exceptions, including reader errors on malformed JSON, propagate unchanged to
				// the caller's catch.
				var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
				return JsonConvert.DeserializeObject<T>(content, settings);
			}
			catch (JsonSerializationException deserializationException)
			{
				throw new Exception("Не удалось десериализовать ответ от хранилища: " + deserializationException.Message + ". Содержимое ответа: " + content);
			}
		}

		private static Result.Error[] GetUnexpectedError(string message)
		{
			var error = new Result.Error { Key = UnexpectedError, Message = message };
			return new[] { error };
		}

		/// <summary>
		/// Blocking on .Result wraps failures in AggregateException, whose own message is generic.
		/// Walking down to the innermost exception gives the real cause, such as a connection or
		/// DNS error.
		/// </summary>
		private static string GetExceptionMessage(Exception ex)
		{
			var exception = ex;
			while (exception?.InnerException != null)
				exception = exception.InnerException;

			return exception.Message;
		}
	}
}
