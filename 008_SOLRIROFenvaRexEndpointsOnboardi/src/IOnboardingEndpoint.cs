using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Refit;

using SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO;
using SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response;


namespace SOLRIRO.FenvaRex.Endpoints.Onboarding
{
	/// <summary>
	/// Defines an interface wrapping up the onboarding service endpoint.
	/// </summary>
	/// <remarks>
	/// In order to prevent deadlocks, ConfigureAwait(false) should be called in 
	/// asynchronous API calls.
	/// </remarks>
	public interface IOnboardingEndpoint
	{
		#region Country

		/// <summary>
		/// Retrieves list of available countries.
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>List of <see cref="CountryDTO"/> objects.</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>
		[Get("/onboardingpartner/countries/")]
		Task<IList<CountryDTO>> GetCountries(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Title

		/// <summary>
		/// Retrieves list of available titles.
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>List of <see cref="TitleDTO"/> objects.</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/titles/")]
		Task<IList<TitleDTO>> GetTitles(int cultureid, CancellationToken ct = default(CancellationToken));

		#endregion

		#region Demo

		/// <summary>
		/// Creates a demo account based on the data received
		/// </summary>
		/// <param name="requestDTO">API Demo Account request containing demo account data</param>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns> Task instance</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Post("/onboardingpartner/DemoAccounts/")]
		Task<ApiDemoAccountResponseDTO> CreateDemoAccount(ApiDemoAccountRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

		#endregion

		#region ApplicationSource

		/// <summary>
		/// Retrieves a collection of application sources
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns> Collection of <see cref="ApplicationSourceDTO"/> objects.</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/applicationsources/")]
		Task<IList<ApplicationSourceDTO>> GetApplicationSources(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Citizenship

		/// <summary>
		/// Retrieves a list of citizenships
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>A list of <see cref="CitizenshipDTO"/>objects</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/citizenships/")]
		Task<IList<CitizenshipDTO>> GetCitizenships(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Culture

		/// <summary>
		/// Retrieves a list of cultures
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>A list of <see cref="CultureDTO"/> Culture objects</returns>
		/// <exception cref="System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/cultures/")]
		Task<IList<CultureDTO>> GetCultures(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Employment Type

		/// <summary>
		/// Retrieves a list available Employment Type objects
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>List of available Employment Type objects <see cref="EmploymentTypeDTO"/></returns>
		/// <exception cref="System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/employmentstatuses/")]
		Task<IList<EmploymentTypeDTO>> GetEmploymentStatuses(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Industry Sector

		/// <summary>
		/// Retrieves list of available industry sector objects.
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>List of available industry sector objects<see cref="IndustrySectorDTO"/></returns>
		/// <exception cref="System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/industrysectors/")]
		Task<IList<IndustrySectorDTO>> GetIndustrySectors(CancellationToken ct = default(CancellationToken));

		#endregion

		#region Occupancy Type

		/// <summary>
		/// Retrieves list of available occupancy type objects.
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>List of available occupancy type objects
		///<see cref="OccupancyTypeDTO"/></returns>
		/// <exception cref="System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/occupancytypes/")]
		Task<IList<OccupancyTypeDTO>> GetOccupancyTypes(CancellationToken ct = default(CancellationToken));

		#endregion

		#region TimeZone

		/// <summary>
		/// Retrieves a list of timezones
		/// </summary>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>A list of Time Zones</returns>
		/// <exception cref="System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/timezones/")]
		Task<IList<TimeZoneDTO>> GetTimeZones(CancellationToken ct = default(CancellationToken));

		#endregion

		#region LogOnUser

		/// <summary>
		/// Checks whether a user name already exists.
		/// </summary>
		/// <param name="username">The user name to check.</param>
		/// <param name="ct">A cancellation token to cancel the method.</param>
		/// <returns>True if user name exists, false otherwise.</returns>
		/// <exception cref= "System.IO.IOException"> Thrown when there is a communication error with the service.</exception>
		/// <exception cref= "OperationCanceledException"> Thrown when the cancellation token is cancelled.</exception>	
		[Get("/onboardingpartner/LogOnUsers/Exists")]
		Task<bool> UsernameExists(string username, CancellationToken ct = default(CancellationToken));

		#endregion

	}
}
