/*
 * Returns the localized text for a ModelWords entry fetched from DataManager by index. Both
 * language cases currently yield the Chinese field. The result is an empty string when no model
 * exists or when the language matches neither case.
 */
using UnityEngine;
using ZendeLix;
public class WordTool : Singleton<WordTool> {

    public string GetWord(int index)
    {
        string word = string.Empty;
        ModelWords model = DataManager.Instance.GetModel<ModelWords>(ModelID.EnumWords, index);
        if (model != null)
        {
            switch (LanguageManager.Instance.LanguageWord)
            {
                case LanguageManager.Language.Chinese:
                    word = model.Chinese;
                    break;
                case LanguageManager.Language.English:
                    word = model.Chinese;//写死以免策划改表
                    break;
            }

        }
        return word;
    }
}
