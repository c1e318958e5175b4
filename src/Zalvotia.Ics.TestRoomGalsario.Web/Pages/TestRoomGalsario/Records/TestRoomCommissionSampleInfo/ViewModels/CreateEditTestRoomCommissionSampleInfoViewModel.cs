/*
 * Holds one commission sample record as strings for a combined create/edit form, plus helpers that
 * read results from its nested test items. Each lookup first takes the first test item whose
 * TestItemCode matches. It then picks a classification either by position among those with a given
 * Code or by raw position in the whole list. When TestItemList, the matching item or its
 * classification list is null, or the position is past the end, a lookup yields "-". FormatString
 * applies the same placeholder to null or empty text.
 */
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels
{
    /// <summary>
    /// Every sample attribute, DateManufacture included, is a string. The DataType.Date hint only
    /// marks it as a date for rendering and does not parse or check the text. OrderNum carries no
    /// Display name, and TestItemList is the only nested collection and may be null.
    /// </summary>
    public class CreateEditTestRoomCommissionSampleInfoViewModel
    {       /// <summary>
            /// 序号
            /// </summary>
        public int OrderNum { get; set; }
        /// <summary>
        /// 年龄组数
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoAgeGroup")]
        public string AgeGroup { get; set; }
        /// <summary>
        /// 砌块等级
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoBreedGrade")]
        public string BreedGrade { get; set; }
        /// <summary>
        /// 水泥强度等级
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoCementStrengthLevel")]
        public string CementStrengthLevel { get; set; }
        /// <summary>
        /// 稠度
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoConsistency")]
        public string Consistency { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoDateManufacture")]
        [DataType(DataType.Date)]
        public string DateManufacture { get; set; }

        /// <summary>
        /// 设计等级
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoDesignLevel")]
        public string DesignLevel { get; set; }

        /// <summary>
        /// 工程结构部位
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoEngineeringStructuralPart")]
        public string EngineeringStructuralPart { get; set; }
        /// <summary>
        /// 生产厂家批号
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoFactoryBatchNumber")]
        public string FactoryBatchNumber { get; set; }
        /// <summary>
        /// 炉号 
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoFurnaceNumber")]
        public string FurnaceNumber { get; set; }

        /// <summary>
        /// 养护方法
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoMaintenanceMethod")]
        public string MaintenanceMethod { get; set; }


        /// <summary>
        /// 混凝土配合比
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoMixProportion")]
        public string MixProportion { get; set; }

        /// <summary>
        /// 加压面长度
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoPressureSurfaceLength")]
        public string PressureSurfaceLength { get; set; }
        /// <summary>
        /// 生产厂家
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoProductionCompany")]
        public string ProductionCompany { get; set; }
        /// <summary>
        /// 代表数量
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoRepresentNumber")]
        public string RepresentNumber { get; set; }
        /// <summary>
        /// 样品数量
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleAmount")]
        public string SampleAmount { get; set; }
        /// <summary>
        /// 样品牌号
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleMark")]
        public string SampleMark { get; set; }

        /// <summary>
        /// 样品名称
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleName")]
        public string SampleName { get; set; }

        /// <summary>
        /// 样品编号
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleNumber")]
        public string SampleNumber { get; set; }
        /// <summary>
        /// 样品规格
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleSpecifications")]
        public string SampleSpecifications { get; set; }

        /// <summary>
        /// 样品类型
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSampleType")]
        public string SampleType { get; set; }

        /// <summary>
        /// 砂细度模数
        /// </summary>

        [Display(Name = "TestRoomCommissionSampleInfoSandFinenessDegree")]
        public string SandFinenessDegree { get; set; }

        /// <summary>
        /// 坍落度
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSlump")]
        public string Slump { get; set; }

        /// <summary>
        /// 石料种类/粒径
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoStoneTypeParticleSize")]
        public string StoneTypeParticleSize { get; set; }

        /// <summary>
        /// 焊接方式
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoWeldingMethod")]
        public string WeldingMethod { get; set; }

        /// <summary>
        /// 标准尺寸
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoSize")]
        public string Size { get; set; }
        /// <summary>
        /// 样品来源
        /// </summary>
        [Display(Name = "TestRoomCommissionSampleInfoMethods")]
        public string Methods { get; set; }
        /// <summary>
        /// 试验项目
        /// </summary>
        public List<TestRoomCommissionSampleInfoTestItemDto>? TestItemList { get; set; }
        /// <summary>
        /// Swaps missing text for a placeholder: "abc" comes back unchanged, while null and "" both
        /// become "-". Whitespace such as " " is not empty, so it is returned as is.
        /// </summary>
        public string FormatString(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                return s;
            }
            return "-";
        }
        /// <summary>
        /// Finds the detection result of the index-th classification, counting only the
        /// classifications whose Code equals testClassificationCode inside the first test item with
        /// a matching TestItemCode. Example: with codes A, B, A and index 1, the third entry is
        /// used.
        /// </summary>
        public string GetDetectionResult(string testItemCode, string testClassificationCode, int index)
        {
            if (TestItemList != null)
            {
                // If several items share a TestItemCode, only the first in list order is searched
                // and the rest are never read. String == compares ordinally and case-sensitively,
                // and a null code matches an item whose code is null.
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    // Filtering into a new list makes index count only matching classifications,
                    // so it is a position within that subset, not within the whole list.
                    var list = data.TestClassificationList.Where(i => i.Code == testClassificationCode).ToList();
                    // index must be zero or more, because a negative value passes this bound check
                    // and the list indexer then throws ArgumentOutOfRangeException. An index equal
                    // to or past the count of matches returns "-".
                    if (index < list.Count)
                    {
                        // The stored value is returned as is, so a null or empty DetectionResult
                        // reaches the caller rather than becoming "-".
                        return list[index].DetectionResult;
                    }
                }
            }
            // Reached on any miss: no item list, no item with this code, no classification list,
            // or an index past the matched count.
            return "-";
        }
        /// <summary>
        /// Picks a classification by its raw position in the whole list, ignoring Code. For
        /// example, with classifications coded A, B, A, index 2 returns the third entry's
        /// DetectionResult and index 3 returns "-". As in the code-filtered overload, a negative
        /// index throws instead of returning the placeholder.
        /// </summary>
        public string GetDetectionResult(string testItemCode, int testClassificationIndex)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    if (testClassificationIndex < data.TestClassificationList.Count)
                    {
                        return data.TestClassificationList[testClassificationIndex].DetectionResult;
                    }
                }
            }
            return "-";
        }
        /// <summary>
        /// Same lookup as the code-filtered GetDetectionResult but returns StandardRequirements.
        /// The value does not pass through FormatString, so an empty entry stays empty.
        /// </summary>
        public string GetStandardRequirements(string testItemCode, string testClassificationCode, int index)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    var list = data.TestClassificationList.Where(i => i.Code == testClassificationCode).ToList();
                    if (index < list.Count)
                    {
                        return list[index].StandardRequirements;
                    }
                }
            }
            return "-";
        }
        /// <summary>
        /// Unlike the other positional lookups, this passes the found value through FormatString.
        /// An entry with null or empty StandardRequirements therefore yields "-", just like a
        /// missing entry.
        /// </summary>
        public string GetStandardRequirements(string testItemCode,int testClassificationIndex)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    if (testClassificationIndex < data.TestClassificationList.Count)
                    {
                        return FormatString(data.TestClassificationList[testClassificationIndex].StandardRequirements);
                    }
                }
            }
            return "-";
        }

        /// <summary>
        /// Returns SingleItemJudgment of the index-th classification whose Code matches, counting
        /// within the first test item with the given TestItemCode. A null or empty stored judgment
        /// is returned unchanged.
        /// </summary>
        public string GetSingleItemJudgment(string testItemCode, string testClassificationCode, int index)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    var list = data.TestClassificationList.Where(i => i.Code == testClassificationCode).ToList();
                    if (index < list.Count)
                    {
                        return list[index].SingleItemJudgment;
                    }
                }
            }

            return "-";
        }
        /// <summary>
        /// Positional form of GetSingleItemJudgment: the index counts over all classifications
        /// regardless of Code, and an index at or past the count gives "-".
        /// </summary>
        public string GetSingleItemJudgment(string testItemCode, int testClassificationIndex)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    if (testClassificationIndex < data.TestClassificationList.Count)
                    {
                        return data.TestClassificationList[testClassificationIndex].SingleItemJudgment;
                    }
                }
            }

            return "-";
        }
        /// <summary>
        /// Reads the TestClassification text at a raw position. Passing the same testItemCode and
        /// index to the other positional lookups reads fields of that same entry.
        /// </summary>
        public string GetTestClassification(string testItemCode, int testClassificationIndex)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    if (testClassificationIndex < data.TestClassificationList.Count)
                    {
                        return data.TestClassificationList[testClassificationIndex].TestClassification;
                    }
                }
            }
            return "-";
        }

        /// <summary>
        /// Reads Coefficient at a raw position in the matched item's classification list. There is
        /// no code-filtered form, and a stored null or empty value is returned unchanged.
        /// </summary>
        public string GetCoefficient(string testItemCode, int testClassificationIndex)
        {
            if (TestItemList != null)
            {
                var data = TestItemList.FirstOrDefault(i => i.TestItemCode == testItemCode);
                if (data != null && data.TestClassificationList != null)
                {
                    if (testClassificationIndex < data.TestClassificationList.Count)
                    {
                        return data.TestClassificationList[testClassificationIndex].Coefficient;
                    }
                }
            }
            return "-";
        }
    }

}
