/*
 * Walks a snapshot of the session's targets, opening each URL in the embedded WebView2 browser and
 * reading listing details off the page into a Lead: external id, photo, two phone numbers,
 * address, user, name and map coordinates. Phone numbers are normalized around a prefix taken from
 * the configured phone format, formatted, and merged so that a single number ends up in Phone. The
 * lead is added to Result unless one with the same name and address already exists. Each handled
 * target is removed from Session.Targets and the session is saved, so a stopped run resumes with
 * only the remaining targets. Any exception logs the last reached step and stops the scrape.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Mapster;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using System.Text.RegularExpressions;

namespace Obsalin
{
    public partial class FrmImovinaNet : FrmWithCallBack
    {
        public async Task ScrapeImovinanetEachTarget()
        {
            // The step value is used only in log messages, so the catch block and the per-target
            // logs can report how far processing got.
            int step = 0;
            Session.LastProcess = "Tiếp tục chỉ tìm SĐT 0";
            // Holds the URL of the last target opened; after the loop the browser is sent back to
            // it.
            string hook = "";
            try
            {
                step = 1;
                int current = 0;
                var total = Session.Targets.Count;
                // Invoke runs the progress bar update on the control's UI thread; the maximum is
                // the target count at the start, before any removals.
                Invoke(new Action(() =>
                {
                    Progres.Maximum = total;
                    Progres.Value = 0;
                }));
                step = 2;

                // Iterating over a copy lets the loop call RemoveAll on Session.Targets without
                // changing the collection being enumerated.
                var targets = Session.Targets.ToList();
                foreach (var target in targets)
                {
                    // Cancellation is polled here, after navigation and after a lead is saved, so
                    // a stop request takes effect without finishing the current wait or page.
                    if (Session.IsProcessing == false)
                    {
                        return;
                    }

                    step = 3;
                    // Adapt builds a Lead from the target's matching properties; every later
                    // assignment fills in this lead.
                    var item = target.Adapt<Lead>();
                    current = current + 1;

                    hook = item.Url;
                    AddLog($@"{Sunny.UI.BaseConfig<CT>.Current.GetDetail} [{current}/{total}] {item.Name}", $@"ᶕᶲᶺᶳ", true);
                    // Navigation may take up to 30000 ms, followed by a fixed 500 ms pause before
                    // the page is read.
                    await Browser.NavigateAndWaitAsync(item.Url, 30000);
                    await Task.Delay(500);
                    if (Session.IsProcessing == false)
                    {
                        return;
                    }

                    // Name is cleared so that it comes only from this page; if neither the name
                    // element nor the title is found it stays empty.
                    item.Name = "";
                    step = 4;

                    // When this element is present the page is treated as having no detail data:
                    // the target is dropped and nothing is added to Result.
                    var notFound = await WebView2Helper.FindElementSafe(Driver, @"", true);
                    if (notFound != null)
                    {
                        AddLog($@"[{step}] {item.Url} {Sunny.UI.BaseConfig<CT>.Current.DetailDataNotFound}", @"葇葱葢葾", true);
                        Session.Targets.RemoveAll(x => x.Url == item.Url);
                    }
                    else
                    {
                        step = 5;
                        var spin = await WebView2Helper.FindElementSafe(Driver, @"#spin.item", true);
                        if (spin != null)
                        {
                            await spin.ScrollIntoViewIfNeededAsync();
                            // The external id is read from the data-dc attribute and then cut down
                            // to the text between a fixed start marker and the next "/".
                            item.ExtId = await spin.EvaluateFunctionAsync<string>(@"(n)=>n.getAttribute('data-dc')", spin);
                            item.ExtId = StringHelper.GetBetween(item.ExtId, "ꞡꞽꞽꞹꞺꟳ\uA7E6\uA7E6", "/");
                        }

                        // Each pass waits 5 seconds before looking for the image; when the image
                        // element is absent the loop ends and Photo keeps whatever value it
                        // already had.
                        do
                        {
                            await Task.Delay(5000);
                            step = 6;
                            var image = await WebView2Helper.FindElementSafe(Driver, "\u139D\u139DᏓᏩᏲᏑᏞᏓᏁᏁᎏ᎕ᏞᏝᏕᏝ᎕Ꮿ\u139DᏛᏟᏕ", true);
                            if (image == null)
                            {
                                break;
                            }
                            item.Photo = await image.EvaluateFunctionAsync<string>(@"(n)=>n.src", image);
                        }
                        while (item.Photo.Contains(@""));

                        step = 7;
                        var phoneDiv = await WebView2Helper.FindElementSafe(Driver, @"#show-phone", true);
                        if (phoneDiv != null)
                        {
                            // The data-number attribute carries both numbers: Phone is built from
                            // its leading part and Phone2 from its trailing part, each with fixed
                            // characters removed.
                            var phones = await phoneDiv.EvaluateFunctionAsync<string>(@"(n)=>n.getAttribute('data-number')", phoneDiv);
                            item.Phone = phones.SplitFirst("屡", false).ReplaceFirst("瀃", "").ReplaceByEmpty("좷", "鸀");
                            item.Phone2 = phones.SplitBeforeLast("ꢚ").SplitLast("҈", false).ReplaceFirst("鮨", "").ReplaceByEmpty("륎", "㇏");
                        }

                        step = 8;
                        var address = await WebView2Helper.FindElementSafe(Driver, @"", true);
                        if (address != null)
                        {
                            item.Address = await address.EvaluateFunctionAsync<string>(@"");
                        }

                        step = 10;
                        var phoneBtn = await WebView2Helper.FindElementSafe(Driver, @"#showPhone-Btn", true);
                        if (phoneBtn != null)
                        {
                            // The script ignores its argument and queries the whole document for
                            // the strong element inside #showPhone-Btn.
                            item.Username = await phoneBtn.EvaluateFunctionAsync<string>(@"()=>document.querySelector('#showPhone-Btn > strong').innerText", phoneBtn);
                        }

                        step = 11;
                        var name = await WebView2Helper.FindElementSafe(Driver, @"", true);
                        if (name != null)
                        {
                            item.Name = await name.EvaluateFunctionAsync<string>(@"", name);
                        }
                        else
                        {
                            // Falls back to the #lblFichaImovel text when the name element is
                            // missing.
                            var title = await WebView2Helper.FindElementSafe(Driver, @"#lblFichaImovel", true);
                            if (title != null)
                            {
                                item.Name = await title.GetInnerTextAsync();
                            }
                        }

                        step = 12;
                        var maps = await WebView2Helper.FindElementSafe(Driver, @"#map", true);
                        if (maps != null)
                        {
                            var location = await maps.GetAttributeAsync(@"");
                            // Latitude and longitude are cut out of the map element's attribute
                            // text between fixed marker pairs.
                            item.Latitude = StringHelper.GetBetween(location, "㰬㰣", "ᦽᦶ");
                            item.Longitude = StringHelper.GetBetween(location, "휌휇휋휌", "컭컦");
                        }

                        step = 15;
                        // The country is the same fixed value for every lead.
                        item.Country = @"Brasil";

                        item.Search = Session.SearchKeyword;
                        item.Category = Session.Category;

                        step = 16;
                        // phoneInitial is the part of the configured PhoneFormat between two
                        // markers; steps 17 and 18 use it as the prefix for both numbers.
                        var phoneInitial = StringHelper.GetBetween(Session.Config.PhoneFormat, "㭣", "矅");

                        step = 17;
                        if (string.IsNullOrEmpty(item.Phone) == false)
                        {
                            // When the number does not match the pattern built around
                            // phoneInitial, its leading characters are stripped with a regex whose
                            // count comes from the prefix length, and phoneInitial is prepended in
                            // their place.
                            if (Regex.IsMatch(item.Phone, string.Concat(@"", phoneInitial, "\uDD4B\uDD69", phoneInitial)) == false)
                            {
                                var pattern = string.Concat("┏╸┏┷┨", phoneInitial.Replace("\uE81E", "").Length.ToString(), "+");
                                var rest = Regex.Replace(item.Phone, pattern, "");
                                item.Phone = string.Concat(phoneInitial, rest);
                            }
                            item.Phone = item.Phone.ReplaceByEmpty("\uDCBB", "ĉ", "骼", "鶶", "ಯ", "峋");
                            var prefixPattern = string.Concat("ꏯ", phoneInitial);
                            item.Phone = Regex.Replace(item.Phone, prefixPattern, "\u1F1E");
                        }

                        step = 18;
                        if (string.IsNullOrEmpty(item.Phone2) == false)
                        {
                            // Phone2 goes through the same prefix normalization as Phone.
                            if (Regex.IsMatch(item.Phone2, string.Concat(@"", phoneInitial, "\uE0AD\uE08F", phoneInitial)) == false)
                            {
                                var pattern = string.Concat("싏슸싏싷싨", phoneInitial.Replace("錹", "").Length.ToString(), "ନ");
                                var rest = Regex.Replace(item.Phone2, pattern, "");
                                item.Phone2 = string.Concat(phoneInitial, rest);
                            }
                            item.Phone2 = item.Phone2.ReplaceByEmpty("ꎵ", "\uE8A7", "\u2FE7", "貳", "ᥥ", "㌨");
                            var prefixPattern = string.Concat("鷶", phoneInitial);
                            item.Phone2 = Regex.Replace(item.Phone2, prefixPattern, "裈");
                        }

                        step = 21;
                        if (string.IsNullOrEmpty(item.Phone) == false)
                        {
                            // FormatPhone applies the configured format and the FilterPhoneInitial
                            // setting; empty numbers skip it.
                            item.Phone = StringHelper.FormatPhone(item.Phone, Session.Config.PhoneFormat, Session.Config.FilterPhoneInitial);
                        }

                        if (string.IsNullOrEmpty(item.Phone2) == false)
                        {
                            item.Phone2 = StringHelper.FormatPhone(item.Phone2, Session.Config.PhoneFormat, Session.Config.FilterPhoneInitial);
                        }

                        // Identical numbers keep only one, and an empty Phone takes Phone2. For
                        // example, Phone "" and Phone2 "X" become Phone "X" and Phone2 null; when
                        // both are empty, both end up null.
                        if (item.Phone == item.Phone2)
                        {
                            item.Phone2 = null;
                        }

                        if (string.IsNullOrEmpty(item.Phone))
                        {
                            item.Phone = item.Phone2;
                            item.Phone2 = null;
                        }

                        step = 7;
                        // Duplicates are matched on Name and Address together, not on URL, so two
                        // listings that share a name and an address count as one lead.
                        var exists = Result.Datas.Where(x => (x.Name == item.Name && x.Address == item.Address)).FirstOrDefault();

                        if (exists != null)
                        {
                            AddLog($@"[{step}] {item.Url} {Sunny.UI.BaseConfig<CT>.Current.DuplicateData}", "\uF7F0\uF7D7\uF7DF\uF7D6", true);
                            Session.Targets.RemoveAll(x => x.Url == item.Url);
                        }
                        else
                        {
                            step = 26;
                            // The target is removed before the session is saved, so the saved
                            // target list no longer contains it.
                            Session.Targets.RemoveAll(x => x.Url == item.Url);
                            Result.AddData(item);
                            Session.LastUpdate = DateTime.Now;
                            SaveSession(false);

                            // Refreshes the lead total shown in the menu for this account.
                            FrmMenu.ShowLeadTotal(Account, Result.Datas.Count.ToString());

                            step = 27;
                            Invoke(new Action(() =>
                            {
                                // The progress bar advances only when a lead is added; not-found
                                // and duplicate pages leave it unchanged.
                                Progres.Value += 1;
                            }));

                            step = 28;
                            if (Session.IsDebug)
                            {
                                AddLog(JsonConvert.SerializeObject(item), @"￢ￅￍￄ", true);
                            }

                            if (Session.IsProcessing == false)
                            {
                                return;
                            }
                        }
                    }

                    step = 22;
                    // The random pause, in seconds between IntervalDetailMin and
                    // IntervalDetailMax, follows every target, including not-found pages and
                    // duplicates; it is converted to milliseconds for Task.Delay.
                    var wait = new RandomGenerator().RandomNumber(Session.Config.IntervalDetailMin, Session.Config.IntervalDetailMax);
                    ShowWaiting(wait);
                    await Task.Delay(wait * 1000);
                }

                step = 23;
                // Once every target has been handled, the scrape is stopped, the periodic save
                // timer is disabled and a final session save records the end state.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = "൸ൔൖോൗ൞൏൞";
                Session.LastUpdate = DateTime.Now;
                SaveSession(false);

                step = 24;
                // Polls up to 100 times at 100 ms intervals, about 10 seconds, for every entry in
                // Result to reach Progres 2 or higher, then continues even if some have not.
                int timeout = 10000;
                int elapsed = 0;
                while (elapsed < timeout / 100)
                {
                    if (Result.Datas.Count(x => x.Progres < 2) == 0)
                    {
                        break;
                    }
                    await Task.Delay(100);
                    elapsed = elapsed + 1;
                }

                step = 25;
                // Returns the browser to the last target URL; this is skipped when no target was
                // processed.
                if (string.IsNullOrEmpty(hook) == false)
                {
                    Browser.WebView.CoreWebView2.Navigate(hook);
                }

                // The completion text comes from configuration, with its {ToolName} placeholder
                // replaced.
                var completed = Sunny.UI.BaseConfig<CT>.Current.Completed.Replace("{ToolName}", ToolName);

                AddLog(completed, @"쎎쎩쎡쎨", true);
                ShowSuccessDialog(completed, true);
            }
            catch (Exception ex)
            {
                // After a failure the session is still saved; the failing target was not yet
                // removed, so it remains in Session.Targets with the unprocessed ones.
                AddLog($@"[{step}] {ex.Message}", @"攂攵攵攨攵", true);
                StopScrape();
                timerSaveSetting.Enabled = false;
                SaveSession(false);
            }
        }
    }
}
