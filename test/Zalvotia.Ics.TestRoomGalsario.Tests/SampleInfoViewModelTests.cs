/*
 * Unit-tests the lookup helpers of CreateEditTestRoomCommissionSampleInfoViewModel without the
 * host. The fixture sample holds two test items with the same code T1, and the asserts show that
 * only the first one is read. One set of lookups counts the nth classification with a given code;
 * the other indexes the item's whole classification list. A missing item, code or index gives "-".
 */
using System.Collections.Generic;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class SampleInfoViewModelTests
{
    /// <summary>
    /// Every field is derived from the result text, so a returned value shows which row answered.
    /// For example, Row("A", "a0", "r0") yields judgment "a0?", classification "class-a0" and
    /// coefficient "k-a0".
    /// </summary>
    private static TestRoomCommissionTestClassificationDto Row(string code, string result, string requirement) => new()
    {
        Code = code, DetectionResult = result, StandardRequirements = requirement, SingleItemJudgment = result + "?",
        TestClassification = "class-" + result, Coefficient = "k-" + result
    };

    private static CreateEditTestRoomCommissionSampleInfoViewModel Sample() => new()
    {
        TestItemList = new List<TestRoomCommissionSampleInfoTestItemDto>
        {
            new() { TestItemCode = "T1", TestClassificationList = new() { Row("A", "a0", "r0"), Row("B", "b0", ""), Row("A", "a1", "r2") } },
            new() { TestItemCode = "T1", TestClassificationList = new() { Row("A", "later", "later") } }
        }
    };

    [Fact]
    public void Code_lookups_count_only_the_matching_classifications_of_the_first_item()
    {
        var sample = Sample();
        // In the first T1 item the A rows are a0 (occurrence 0) and a1 (occurrence 1), so
        // occurrence 1 gives "a1". The B row between them is skipped, and the second item's
        // "later" row is never reached.
        Assert.Equal("a1", sample.GetDetectionResult("T1", "A", 1));
        Assert.Equal("r2", sample.GetStandardRequirements("T1", "A", 1));
        Assert.Equal("b0?", sample.GetSingleItemJudgment("T1", "B", 0));
        // Only two A rows exist, so occurrence 2 gives "-".
        Assert.Equal("-", sample.GetDetectionResult("T1", "A", 2));
        Assert.Equal("-", sample.GetSingleItemJudgment("T1", "C", 0));
    }

    [Fact]
    public void Positional_lookups_index_the_whole_list_and_only_requirements_format_blanks()
    {
        var sample = Sample();
        // Position 1 is the B row, whatever its code.
        Assert.Equal("b0", sample.GetDetectionResult("T1", 1));
        // The B row's requirement is an empty string, which is shown as "-".
        Assert.Equal("-", sample.GetStandardRequirements("T1", 1));
        Assert.Equal("class-a1", sample.GetTestClassification("T1", 2));
        Assert.Equal("k-a0", sample.GetCoefficient("T1", 0));
        Assert.Equal("a1?", sample.GetSingleItemJudgment("T1", 2));
        // Index 3 is past the three rows, so the result is "-".
        Assert.Equal("-", sample.GetCoefficient("T1", 3));
    }

    [Fact]
    public void Missing_items_give_a_dash_and_FormatString_dashes_only_null_or_empty()
    {
        var empty = new CreateEditTestRoomCommissionSampleInfoViewModel();
        Assert.Equal("-", empty.GetDetectionResult("T1", 0));
        Assert.Equal("-", empty.GetStandardRequirements("T1", "A", 0));
        Assert.Equal("-", Sample().GetTestClassification("T9", 0));
        Assert.Equal("-", empty.FormatString(null));
        Assert.Equal("-", empty.FormatString(""));
        // Whitespace is not treated as blank.
        Assert.Equal(" ", empty.FormatString(" "));
    }
}
