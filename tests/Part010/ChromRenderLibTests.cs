/*
 * Checks the ChromRenderLib mapping of engine status codes and image formats to the library's
 * values, and edits a screen model through a Session from Start.Part010 that runs text commands.
 * Run makes a session, runs the commands in order and keeps their RESULTs, with -1 where a command
 * returns null. It returns the session, so a test can read Describe and end with Close, which
 * lists what was disposed.
 */
using System;
using HmiGfx;
using Siemens.Welrator.Hmi.PL.ChromRenderLib;
using Session = Start.Part010.Session;
using System.Linq;
using Xunit;

namespace Tests.Part010
{
    public class ChromRenderLibTests
    {
        /// <summary>
        /// A null result becomes (RESULT)(-1), a value no assertion here expects, so a command
        /// without a result can never count as SUCCESS.
        /// </summary>
        static Session Run(out RESULT[] results, params string[] ops)
        {
            var s = new Session();
            results = Array.ConvertAll(ops, op => s.Run(op) ?? (RESULT)(-1));
            return s;
        }

        [Fact]
        public void EngineStatusCodesMapToResultAcrossTheThreeRanges()
        {
            // Zero, small codes and codes with the top bit set are each checked; the other codes
            // tested here map to ERR_FAILED.
            Assert.Equal(RESULT.SUCCESS, NativeHalf.MapCfResultToResult(0));
            Assert.Equal(RESULT.ERR_SAME_VALUE, NativeHalf.MapCfResultToResult(0xCA));
            Assert.Equal(RESULT.ERR_FAILED, NativeHalf.MapCfResultToResult(0xCB));
            Assert.Equal(RESULT.ERR_NOT_SUPPORTED, NativeHalf.MapCfResultToResult(0x80000001));
            Assert.Equal(RESULT.ERR_FILE_NOT_FOUND, NativeHalf.MapCfResultToResult(0x80000007));
            Assert.Equal(RESULT.ERR_NO_INIT, NativeHalf.MapCfResultToResult(0x80000008));
            Assert.Equal(RESULT.ERR_UNKNOWN_IDENTIFIER, NativeHalf.MapCfResultToResult(0x8000000F));
            Assert.Equal(RESULT.ERR_INCONSISTENT_CONFIGURATION, NativeHalf.MapCfResultToResult(0x80000010));
            Assert.Equal(RESULT.ERR_FAILED, NativeHalf.MapCfResultToResult(0x8000001E));
            Assert.Equal(RESULT.ERR_CLASS_NOT_REGISTERED, NativeHalf.MapCfResultToResult(0x80000021));
            Assert.Equal(RESULT.ERR_FAILED, NativeHalf.MapCfResultToResult(0x80000022));
        }

        [Fact]
        public void ImageFormatsMapToResourceFormatsAndUnknownGivesEnd()
        {
            Assert.Equal(HmiBinaryResourceFormat.HmiBinaryResourceFormatSVG, ScreenModel.GetHmiResourceFormat(ImageFormat.BinarySvgFormat));
            Assert.Equal(HmiBinaryResourceFormat.HmiBinaryResourceFormatICON, ScreenModel.GetHmiResourceFormat(ImageFormat.BinaryIconFormat));
            // 99 is not a named ImageFormat, so the mapping gives the END value.
            Assert.Equal(HmiBinaryResourceFormat.HmiBinaryResourceFormatEND, ScreenModel.GetHmiResourceFormat((ImageFormat)99));
        }

        [Fact]
        public void ScreenModelSetsStyleRemovesImagesBySameIdAndSetsCulture()
        {
            Guid img = Guid.NewGuid();
            // Results 2 to 6: setting the current style succeeds, setting it again is
            // ERR_SAME_VALUE, and an unknown style is rejected. Removing an image with a new id
            // finds nothing, and removing the added image's id succeeds.
            var s = Run(out RESULT[] r, "style:Day", "image:" + img, "current-style:Day", "current-style:Day", "current-style:foreign",
                        "remove-image:" + Guid.NewGuid(), "remove-image:" + img, "culture:de-DE");
            Assert.Equal(new[] { RESULT.SUCCESS, RESULT.ERR_SAME_VALUE, RESULT.ERR_INVALID_ARGUMENTS, RESULT.ERR_NOT_EXISTING, RESULT.SUCCESS },
                         new[] { r[2], r[3], r[4], r[5], r[6] });
            // de-DE appears as locale 1031, and no image is left after the removal.
            Assert.Contains("locale 1031 style Day images 0", s.Describe());
            s.Close();
        }

        [Fact]
        public void ScreenEditingRemovesMovesEmbedsAndUnsets()
        {
            // Results from index 3: the first removal of item 3 succeeds and the second gets
            // ERR_UNKNOWN_IDENTIFIER. Z position 1 is accepted and 9 is out of range. Unsetting
            // embedding with null succeeds once and then finds nothing, as does unsetting property
            // 10.
            var s = Run(out RESULT[] r, "screen:Main:1,2,3", "screen:Popup:7", "prop:Main:2:10:red",
                        "remove-item:Main:3", "remove-item:Main:3", "z:Main:1:1", "z:Main:1:9",
                        "embed:Main:2:Popup", "embed:Main:2:null", "embed:Main:2:null", "unset:Main:2:10", "unset:Main:2:10");
            Assert.Equal(new[] { RESULT.SUCCESS, RESULT.ERR_UNKNOWN_IDENTIFIER, RESULT.SUCCESS, RESULT.ERR_INVALID_ARGUMENTS,
                                 RESULT.SUCCESS, RESULT.SUCCESS, RESULT.ERR_NOT_EXISTING, RESULT.SUCCESS, RESULT.ERR_NOT_EXISTING },
                         r.Skip(3).ToArray());
            // After item 3 is removed and item 1 is moved to position 1, Main holds [2,1].
            Assert.Contains("screen Main items [2,1]", s.Describe());
            s.Close();
        }

        [Fact]
        public void StylesAndPartsAreEditedThroughTheirWrappers()
        {
            // Results from index 6: removing system part 4 succeeds once and then gives
            // ERR_NOT_EXISTING, like removing the custom type twice. The style property, part 6
            // and the move of part 7 to position 0 succeed.
            var s = Run(out RESULT[] r, "style:Day", "system-part:Day:4", "style-object:Day:Btn:1,2", "screen:Main:1", "parts:Main:P:5,6,7",
                        "custom-type:Gauge", "remove-system-part:Day:4", "remove-system-part:Day:4", "remove-style-property:Btn:2",
                        "remove-part:P:6", "part-position:P:7:0", "remove-custom-type:Gauge", "remove-custom-type:Gauge");
            Assert.Equal(new[] { RESULT.SUCCESS, RESULT.ERR_NOT_EXISTING, RESULT.SUCCESS, RESULT.SUCCESS, RESULT.SUCCESS,
                                 RESULT.SUCCESS, RESULT.ERR_NOT_EXISTING }, r.Skip(6).ToArray());
            string model = s.Describe();
            // The style keeps object property [1], and the parts read [7,5] after 6 is removed and
            // 7 is moved to the front.
            Assert.Contains("style Day parts [] objects", model);
            Assert.Contains(":[1]", model);
            Assert.Contains("[7,5]", model);
            // What lives in a screen or style goes first, while its screen or style handle is still valid.
            Assert.Equal(new[] { "dispose parts P -> SUCCESS", "dispose style-object Btn -> SUCCESS", "dispose screen Main -> SUCCESS",
                                 "dispose style Day -> SUCCESS", "dispose custom-type Gauge -> SUCCESS", "dispose model -> SUCCESS" }, s.Close());
        }

        [Fact]
        public void ScreenIsShownInAndHiddenFromADisplayClient()
        {
            // Results from index 1: updating before the screen is shown is
            // ERR_INVALID_OBJECT_STATE, and a second show gives ERR_SAME_VALUE. A second hide
            // gives ERR_NOT_EXISTING.
            var s = Run(out RESULT[] r, "screen:Main:1", "update:Main", "show:Main:D1", "show:Main:D1", "update:Main", "hide:Main:D1", "hide:Main:D1");
            Assert.Equal(new[] { RESULT.ERR_INVALID_OBJECT_STATE, RESULT.SUCCESS, RESULT.ERR_SAME_VALUE, RESULT.SUCCESS, RESULT.SUCCESS, RESULT.ERR_NOT_EXISTING },
                         r.Skip(1).ToArray());
            // Only the update made while the screen was shown is counted.
            Assert.Contains("updates 1", s.Describe());
            s.Close();
        }
    }
}
