/*
 * Collects the mascot image data the emulator shows for the evacuating, evacuated and encircled
 * (remove) events, and returns one set by event code. SetEvacuateImageData fills the evacuating
 * and evacuated arrays from the character's own event data, falling back to the information event
 * whose ActionNo is "00". SetShakeEvacuateImageData replaces those arrays with data from the shake
 * chosen in EventDataReader.Condition, and it is the only method that sets the remove array. Where
 * it finds nothing, it keeps what was stored earlier, so calling SetEvacuateImageData first
 * provides the fallback. GetEvacuateImageData reads the three arrays.
 */
using System.Collections.Generic;
using System.Linq;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Creator;
using MachiCharTool.Emulator.Data;

namespace MachiCharTool.Emulator.Data
{
    public class EvacuateImageData
    {
        /// <summary>
        /// Each array stays null until a Set method assigns it.
        /// </summary>
        private MascotDataType.EventData[] evacuatingImageData;
        private MascotDataType.EventData[] evacuatedImageData;
        private MascotDataType.EventData[] removeImageData;

        /// <summary>
        /// 避難用画像データの初期化
        /// </summary>
        /// <param name="data">機ちゃんデータ</param>
        /// <param name="cc">コントロールクリエイター</param>
        public void SetEvacuateImageData(MachiCharData data, ControlCreator cc)
        {
            // Own evacuating data is used only when it exists and has at least one base entry;
            // otherwise the information events are searched.
            if (data.Event.Evacuating == null || data.Event.Evacuating.BaseDataList.Count == 0)
            {
                // 避難中
                foreach (var item in data.Event.InformationList)
                {
                    // 実行時、データの到着が先着順のため、ActionNoで確実に検索して取得
                    // 本来はintentが空かのチェックなど必要だが、このイベント数は増えないはずなので
                    // 来訪者対応当時から一律で「00」固定になっていたので、現在でも00で判断
                    if (item != null && item.ActionNo.Equals("00"))
                    {
                        // The loop does not stop at the first match, so when several information
                        // events have ActionNo "00" the last one wins. With no match, the field
                        // keeps its previous value.
                        evacuatingImageData = cc.ReadCommonEventData(item).ToArray();
                    }
                }
            }
            else
            {
                evacuatingImageData = cc.ReadCommonEventData(data.Event.Evacuating).ToArray();
            }

            // Same rule as for evacuating: missing or empty own data falls back to the information
            // event with ActionNo "00".
            if (data.Event.Evacuated == null || data.Event.Evacuated.BaseDataList.Count == 0)
            {
                // 避難完了
                foreach (var item in data.Event.InformationList)
                {
                    // 実行時、データの到着が先着順のため、ActionNoで確実に検索して取得
                    // 本来はintentが空かのチェックなど必要だが、このイベント数は増えないはずなので
                    // 来訪者対応当時から一律で「00」固定になっていたので、現在でも00で判断
                    if (item != null && item.ActionNo.Equals("00"))
                    {
                        evacuatedImageData = cc.ReadCommonEventData(item).ToArray();
                    }
                }
            }
            else
            {
                evacuatedImageData = cc.ReadCommonEventData(data.Event.Evacuated).ToArray();

            }
        }

        /// <summary>
        /// 避難用画像データの初期化(シェイク用)
        /// </summary>
        /// <param name="cc">コントロールクリエイター</param>
        public void SetShakeEvacuateImageData(ControlCreator cc)
        {
            ShakeEvent shakeOne = null;

            // シェイクデータ情報取得
            if (EventDataReader.TargetEmuData.Event.ShakeEventList != null && EventDataReader.TargetEmuData.Event.ShakeEventList.Count > 0)
            {
                // Picks the first shake whose ShakeId equals the ID selected in the emulate
                // condition. The result is null when none matches or the list is missing or empty.
                shakeOne = EventDataReader.TargetEmuData.Event.ShakeEventList.Where(x => x.ShakeId.Equals(EventDataReader.Condition.ShakeID)).FirstOrDefault();
            }

            // Returning here leaves all three arrays, including the remove data, exactly as
            // earlier calls left them.
            if (shakeOne == null || shakeOne.BaseDataList.Count == 0)
            {
                // 選択したシェイクIDに対応したシェイク情報がなかった場合はnull
                return;
            }

            // 置換データ情報取得
            ReplaceShake robj = null;
            foreach (var item in shakeOne.ReplaceDataList)
            {
                // Chooses the first replacement entry in which any of its six parts matches the
                // current conditions. Because && binds tighter than ||, each part is null-checked
                // before its conditions are tested. Slide, Fix and Random only help choose the
                // entry; the steps below read just Remove, Evacuating and Evacuated.
                if (item.Slide != null && EventDataReader.IsMatchCondition(item.Slide.ConditionIdList) ||
                    item.Fix != null && EventDataReader.IsMatchCondition(item.Fix.ConditionIdList) ||
                    item.Random != null && EventDataReader.IsMatchCondition(item.Random.ConditionIdList) ||
                    item.Remove != null && EventDataReader.IsMatchCondition(item.Remove.ConditionIdList) ||
                    item.Evacuating != null && EventDataReader.IsMatchCondition(item.Evacuating.ConditionIdList) ||
                    item.Evacuated != null && EventDataReader.IsMatchCondition(item.Evacuated.ConditionIdList))
                {
                    robj = item;
                    break;
                }
            }

            // リムーブ用、避難中用、避難完了用
            List<MascotDataType.EventData> removeList = new List<MascotDataType.EventData>();
            List<MascotDataType.EventData> evacuatingList = new List<MascotDataType.EventData>();
            List<MascotDataType.EventData> evacuatedList = new List<MascotDataType.EventData>();

            // 取得フラグ
            bool getRemove = false;
            bool getEvacuating = false;
            bool getEvacuated = false;

            // Removeのデータ優先
            if (robj != null && robj.Remove != null)
            {
                // The entry may have been chosen through a different part, so the Remove part's
                // own conditions are tested again before it is used.
                if (EventDataReader.IsMatchCondition(robj.Remove.ConditionIdList))
                {
                    getRemove = true;
                    removeList.Add(new MascotDataType.EventData()
                    {
                        mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(robj.Remove),
                    });
                }
            }

            // Evacuatingのデータ優先
            if (robj != null && robj.Evacuating != null)
            {
                if (EventDataReader.IsMatchCondition(robj.Evacuating.ConditionIdList))
                {
                    getEvacuating = true;
                    evacuatingList.Add(new MascotDataType.EventData()
                    {
                        mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(robj.Evacuating),
                    });
                }
            }

            // Evacuatedのデータ優先
            if (robj != null && robj.Evacuated != null)
            {
                if (EventDataReader.IsMatchCondition(robj.Evacuated.ConditionIdList))
                {
                    getEvacuated = true;
                    evacuatedList.Add(new MascotDataType.EventData()
                    {
                        mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(robj.Evacuated),
                    });
                }
            }

            // リムーブ用と避難関連用が取得できなかったイベント分設定
            if (!(getRemove && getEvacuating && getEvacuated))
            {
                // Runs only when at least one kind is still missing. Every base entry that has the
                // missing part adds one item, so a kind can end up with several entries, in base
                // list order.
                foreach (var item in shakeOne.BaseDataList)
                {
                    // リムーブ用
                    // リムーブ用が未設定の場合
                    if (!(getRemove) && item.Remove != null)
                    {
                        removeList.Add(new MascotDataType.EventData()
                        {
                            mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(item.Remove),
                        });
                    }

                    // 避難中用
                    // 避難中用が未設定の場合
                    if (!(getEvacuating) && item.Evacuating != null)
                    {
                        evacuatingList.Add(new MascotDataType.EventData()
                        {
                            mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(item.Evacuating),
                        });
                    }

                    // 避難完了用
                    // 避難完了用が未設定の場合
                    if (!(getEvacuated) && item.Evacuated != null)
                    {
                        evacuatedList.Add(new MascotDataType.EventData()
                        {
                            mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(item.Evacuated),
                        });
                    }
                }
            }

            // 機能起動指示がない場合のみRemove設定
            if (string.IsNullOrEmpty(shakeOne.InstallUrl) && string.IsNullOrEmpty(shakeOne.BrowserUrl))
            {
                // Remove data is set only when the shake has no install URL, no browser URL and no
                // intent; otherwise removeImageData keeps its earlier value.
                bool intentCheck = false;
                // Intentの指定有無を確認
                if (shakeOne.Intent != null)
                {
                    // Any single non-empty intent field, or at least one extra, counts as an
                    // intent being present.
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.Action);
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.Category);
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.ClassName);
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.Data);
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.PackageName);
                    intentCheck |= !string.IsNullOrEmpty(shakeOne.Intent.Type);
                    intentCheck |= (shakeOne.Intent.Extra != null && shakeOne.Intent.Extra.Count > 0);
                }
                // With no remove data found in the shake, the default mascot data from the control
                // creator is used instead.
                if (!intentCheck)
                {
                    // removeImageDataにセット
                    removeImageData = removeList.Count > 0 ? removeList.ToArray() : cc.ReadDefaultMascot().ToArray();
                }
            }
            // evacuatingImageDataとevacuatedImageDataにセット
            evacuatingImageData = evacuatingList.Count > 0 ? evacuatingList.ToArray() : evacuatingImageData;
            // Here and on the evacuating line above, an empty list keeps what SetEvacuateImageData
            // or an earlier call stored, so shake data replaces the general data only where it
            // exists.
            evacuatedImageData = evacuatedList.Count > 0 ? evacuatedList.ToArray() : evacuatedImageData;
        }

        /// <summary>
        /// 避難イベントの画像データを返す。
        /// </summary>
        /// <param name="eventType">イベントの種類</param>
        /// <returns>画像データ</returns>
        public MascotDataType.EventData[] GetEvacuateImageData(int eventType)
        {
            // Any event code other than the three below returns this empty array. The three
            // matching cases return the stored fields, which are null if never set.
            MascotDataType.EventData[] finalEventData = new MascotDataType.EventData[0];
            switch (eventType)
            {
                case (int)MascotDataType.TestEventType.EVACUATING:
                    finalEventData = evacuatingImageData;
                    break;
                case (int)MascotDataType.TestEventType.EVACUATED:
                    finalEventData = evacuatedImageData;
                    break;
                case (int)MascotDataType.TestEventType.ENCIRCLED:
                    finalEventData = removeImageData;
                    break;
            }
            return finalEventData;
        }
    }
}
