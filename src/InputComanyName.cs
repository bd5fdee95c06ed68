/*
 * Commits a company-name text field. On submit it ignores input that is empty after symbol
 * stripping, copies the field's displayed text to a target label and sends that text to
 * m_EventRecv as OnInput_CompanyName. Text_Setup either fills the field from save data or shows a
 * localized placeholder.
 */
using UnityEngine;

public class InputComanyName : MonoBehaviour
{
    public UIInput              m_Input;
    public UILabel              m_TargetLabel;
    public string               m_strLocalizeID;

    public GameObject           m_EventRecv;

    public void OnSubmit()
    {        
        if (m_TargetLabel != null)
        {
            // 특수 문자들을 제거시킴
            string a_strInputText = NGUIText.StripSymbols(m_Input.value);

            // Input made only of symbols strips to empty and is ignored, leaving the label
            // unchanged.
            if (string.IsNullOrEmpty(a_strInputText))
            {
                return;
            }
            
            m_TargetLabel.text = m_Input.label.text;            
            m_TargetLabel.hasChanged = true;
            
            m_Input.selected = false;
            
            // SendMessage calls OnInput_CompanyName on each script of m_EventRecv that defines it.
            m_EventRecv.SendMessage("OnInput_CompanyName", m_TargetLabel.text);
        }
    }

    // Use this for initialization
    void Awake()
    {
        m_Input.label.alignment = NGUIText.Alignment.Left;
    }
    
    public void Text_Setup(ref string a_Name, bool a_bSaveLoad)
    {
        if (m_TargetLabel != null)
        {
            // With save data, the saved name goes into the field. Otherwise only the target label
            // changes, to the localized text for m_strLocalizeID.
            if (a_bSaveLoad == true)
                m_Input.value = a_Name;
            else
                // 지역화 Localization
                m_TargetLabel.text = Localization.instance.Get(m_strLocalizeID);
        }
    }

    // Use this for initialization
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {        
    }
}
