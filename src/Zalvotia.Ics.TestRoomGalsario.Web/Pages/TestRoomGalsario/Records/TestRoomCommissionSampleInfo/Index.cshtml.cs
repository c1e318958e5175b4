/*
 * Supplies the list page's model together with the type describing its filter fields. The page
 * model loads no records and assigns nothing, so any data the list shows is not fetched here.
 */
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo
{

	public class IndexModel : TestRoomGalsarioPageModel
	{

		/// <summary>
		/// Declared without BindProperty, so model binding does not fill it and it stays null
		/// unless something else sets it; its type still carries the attributes for the filter
		/// controls.
		/// </summary>
		public TestRoomCommissionSampleInfoFilterInput TestRoomCommissionSampleInfoFilter { get; set; }

		public virtual async Task OnGetAsync()
		{
			// Awaiting Task.CompletedTask finishes at once, so the handler does no work; being
			// virtual, a subclass can override it to add some.
			await Task.CompletedTask;
		}
	}

	/// <summary>
	/// Every property here is a string, uses the Small control size, and has a Display name made of
	/// TestRoomCommissionSampleInfo followed by the property name, so renaming a property leaves
	/// its label unchanged unless the Display name is edited too.
	/// </summary>
	public class TestRoomCommissionSampleInfoFilterInput
	{
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoAgeGroup")]
		public string AgeGroup { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoBreedGrade")]
		public string BreedGrade { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoCementStrengthLevel")]
		public string CementStrengthLevel { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoConsistency")]
		public string Consistency { get; set; }
		/// <summary>
		/// DateManufacture is a string, so no date parsing or range check happens in this type; the
		/// entered text is carried as typed.
		/// </summary>
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoDateManufacture")]
		public string DateManufacture { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoDesignLevel")]
		public string DesignLevel { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoEngineeringStructuralPart")]
		public string EngineeringStructuralPart { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoFactoryBatchNumber")]
		public string FactoryBatchNumber { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoFurnaceNumber")]
		public string FurnaceNumber { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoMaintenanceMethod")]
		public string MaintenanceMethod { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoMixProportion")]
		public string MixProportion { get; set; }
		/// <summary>
		/// PressureSurfaceLength, like RepresentNumber and SampleAmount below, is text rather than
		/// a number, so values with units or ranges pass through unparsed.
		/// </summary>
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoPressureSurfaceLength")]
		public string PressureSurfaceLength { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoProductionCompany")]
		public string ProductionCompany { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoRepresentNumber")]
		public string RepresentNumber { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleAmount")]
		public string SampleAmount { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleMark")]
		public string SampleMark { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleName")]
		public string SampleName { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleNumber")]
		public string SampleNumber { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleSpecifications")]
		public string SampleSpecifications { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSampleType")]
		public string SampleType { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSandFinenessDegree")]
		public string SandFinenessDegree { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoSlump")]
		public string Slump { get; set; }
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoStoneTypeParticleSize")]
		public string StoneTypeParticleSize { get; set; }
		/// <summary>
		/// A new filter field added after this one needs both attributes in the same pattern to
		/// size and label it like the rest.
		/// </summary>
		[FormControlSize(AbpFormControlSize.Small)]
		[Display(Name = "TestRoomCommissionSampleInfoWeldingMethod")]
		public string WeldingMethod { get; set; }
	}
}
