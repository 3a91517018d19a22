/*
 * Holds two static helpers: one reads a registry value with a fallback, and the other picks a
 * language in which a given string can be shown. The language choice first maps the locale
 * returned by WinSimServicesManager to a VapiLanguageType. It then asks VapiWinSimServices whether
 * baseString can be shown in that language and, if not, walks a fixed candidate list. Neither
 * method keeps state between calls.
 */
using System;
using Microsoft.Win32;
using System.Globalization;
using Keyence.Ve.Interop;

namespace VisionRemocon.Utility
{
    /// <summary>
    /// メイン関連のユーティリティクラス
    /// </summary>
    class MainUtility
    {
        #region 外部に公開するスタティック関数
        /// <summary>
        /// レジストリのキーの値をobject型で取得します。
        /// key情報が無い場合はパラメータの値を返します。
        /// </summary>
        /// <param name="sPath"> レジストリキーのパス </param>
        /// <param name="sName"> レジストリキーの名前 </param>
        /// <param name="objDefaultData"> キーが無い場合の値 </param>
        public static Object GetRegistryValue(string sPath, string sName, Object objDefaultData)
        {
            // Any exception from the registry read, such as one from a malformed root in the path,
            // is swallowed, so the caller always gets a value back.
            try
            {
                //キーがある場合はその値を返します
                Object objRetVal = Registry.GetValue(sPath, sName, objDefaultData);
                // nullだったらパラメータを返します
                if (objRetVal == null)
                {
                    // Registry.GetValue returns null when the key itself is missing, while a
                    // missing value name already yields the default; this line covers the
                    // missing-key case.
                    objRetVal = objDefaultData;
                }
                return objRetVal;
            }
            catch
            {
                //異常があったらデフォルト値を返します。
                return objDefaultData;
            }
        }

        /// <summary>
        /// カメラに表示可能な言語タイプを返す（様々な言語の候補から利用可能な言語を返す）
        /// 使用可能な言語が無い場合は-1を返す
        /// </summary>
        /// <param name="baseString">ベースとなる文字列（ここから使用可能な言語を探す）</param>
        /// <returns>カメラに表示できる言語</returns>
        public static VapiLanguageType CheckLanguageType(String baseString)
        {
            // English is the result when the locale matches none of the cultures below.
            VapiLanguageType langType = VapiLanguageType.VAPI_LANGUAGE_EN;
            CultureInfo macLocale = WinSimServicesManager.getInstance().getLocale();

            // Each culture is built fresh on every call. Equals compares whole cultures, so a
            // neutral culture such as ja would not match ja-JP here.
            CultureInfo jaLocale = new CultureInfo("ja-JP");
            CultureInfo chsLocale = new CultureInfo("zh-CHS");
            CultureInfo chtLocale = new CultureInfo("zh-CHT");
            CultureInfo krLocale = new CultureInfo("ko-KR");
            CultureInfo thLocale = new CultureInfo("th-TH");
            CultureInfo deLocale = new CultureInfo("de-DE");
            CultureInfo frLocale = new CultureInfo("fr-FR");
            CultureInfo itLocale = new CultureInfo("it-IT");
            CultureInfo esLocale = new CultureInfo("es-MX");
            CultureInfo idLocale = new CultureInfo("id-ID");
            CultureInfo ptLocale = new CultureInfo("pt-BR");
            CultureInfo viLocale = new CultureInfo("vi-VN");

            // The chain is checked in order and the first match wins; for example, a locale of
            // fr-FR gives VAPI_LANGUAGE_FR.
            if (macLocale.Equals(jaLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_JA;
            }
            else if (macLocale.Equals(chsLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_ZH_CN;
            }
            else if (macLocale.Equals(chtLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_ZH_TW;
            }
            else if (macLocale.Equals(krLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_KO;
            }
            else if (macLocale.Equals(thLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_TH;
            }
            else if (macLocale.Equals(deLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_DE;
            }
            else if (macLocale.Equals(frLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_FR;
            }
            else if (macLocale.Equals(itLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_IT;
            }
            else if (macLocale.Equals(esLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_ES;
            }
            else if (macLocale.Equals(idLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_ID;
            }
            else if (macLocale.Equals(ptLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_PT;
            }
            else if (macLocale.Equals(viLocale))
            {
                langType = VapiLanguageType.VAPI_LANGUAGE_VI;
            }

            //表示可能な言語の確認
            VapiWinSimServices wws = VapiWinSimServices.getInstance();
            // Fallback candidates, tried in this order. English, Portuguese and Vietnamese are not
            // in the list, so they can only be chosen as the language mapped from the locale.
            VapiLanguageType[] langArray = 
            {
                VapiLanguageType.VAPI_LANGUAGE_JA,
                VapiLanguageType.VAPI_LANGUAGE_ZH_CN,
                VapiLanguageType.VAPI_LANGUAGE_ZH_TW,
                VapiLanguageType.VAPI_LANGUAGE_KO,
                VapiLanguageType.VAPI_LANGUAGE_TH,
                VapiLanguageType.VAPI_LANGUAGE_DE,
                VapiLanguageType.VAPI_LANGUAGE_FR,
                VapiLanguageType.VAPI_LANGUAGE_IT,
                VapiLanguageType.VAPI_LANGUAGE_ES,
                VapiLanguageType.VAPI_LANGUAGE_ID
            };

            // マクロの言語で表示できない場合は、候補の中から最初に表示可能な言語を使う
            VapiLanguageType useLangtype = (VapiLanguageType)(-1);
            // The locale's language wins whenever it can show baseString, even if an earlier
            // candidate could show it too.
            if (wws.isEnableUnicodeForLanguage(baseString, langType))   // マクロに指定された言語を優先
            {
                useLangtype = langType;
            }
            else
            {
                // For example, with a locale of de-DE whose check fails, JA is tried first, then
                // ZH_CN and so on, and the first that passes is returned.
                foreach (VapiLanguageType avLangType in langArray)
                {
                    // 候補の言語から表示可能な言語を探す
                    if (wws.isEnableUnicodeForLanguage(baseString, avLangType))
                    {
                        useLangtype = avLangType;
                        break;
                    }
                }
            }
            // The value is -1 cast to the enum when neither the locale language nor any candidate
            // passes, so callers must test for it before use.
            return useLangtype;
        }
        #endregion
    }
}
