/*
 * Shows one of 40 pages of a loading-screen "book", and saves which page comes next, a run counter
 * and an agreement flag to an ES2 save file. Start hides the panels and looks up the
 * GameStartScene that Show_LoadingMesg reads to choose between pending mode and page-browsing
 * mode. Load_LoadingMesgInfo restores the saved page index into m_CurrentMesgIdx. Each
 * Save_LoadingMesgInfo call first advances the stored page and the counter, so the next Load
 * starts one page further on. Show_LoadingMesg maps the current page either to a dedicated panel
 * or to a numbered localized text key.
 */
using UnityEngine;
using System;

namespace GameLogic
{
public class GameCustomLoadingMesg : MonoBehaviour 
{
    /// <summary>
    /// Number of pages in the cycle. Both page indices wrap back to 0 when they reach this value,
    /// and it is the denominator of the "n/40" page label.
    /// </summary>
    public const int m_Loading_List_Cnt = 40;
    
    /// <summary>
    /// Marker that must be the first uint in the save file. If the value read differs,
    /// Load_LoadingMesgInfo stops and keeps its defaults.
    /// </summary>
    public const uint m_iSelfMesgCheck_Code = 0xff008888;
    /// <summary>
    /// Version written by Save_LoadingMesgInfo. Load rejects files with a higher version, and it
    /// reads the agreement field only from files of version 2 or later.
    /// </summary>
    public const uint m_iSelfMesgCheck_VERSION = 2; //@SC : SC_00000000_001

    GameStartScene m_GameStartScene;
	
	/// <summary>
	/// First holds the localization key built in Show_LoadingMesg. GetLocalizeString then
	/// overwrites it by reference with the text that goes into the label.
	/// </summary>
	string contentTxtNameStr;
	/// <summary>
	/// Page currently shown, kept in 0..m_Loading_List_Cnt-1.
	/// </summary>
	int m_CurrentMesgIdx = 0;
	
	public GameObject m_0_Text_Contents;
	public GameObject m_0_Text_Contents_Label;
	public GameObject m_1_Comparing;
	public GameObject m_2_Annual;
	public GameObject m_3_Colorado_Result;
	public GameObject m_4_Marlboro;
	public GameObject m_5_Vote;
	public GameObject m_Book_Exit;
	public GameObject m_Book_Next;
	public GameObject m_Book_Number_Index_Label;
	
	public GameObject m_4_Marlboro_Product_Sprite;
	public GameObject m_5_Vote_FreedomWeed_Sprite;
	
	public GameObject m_Loading_Label;
	public GameObject m_Loading_Slider;
	
	/// <summary>
	/// Gives the two picture sprites the atlas passed in. Set_NULL_Atlas undoes this.
	/// </summary>
	public void Set_Atlas(ref UIAtlas mAtlas)
	{
        m_4_Marlboro_Product_Sprite.GetComponent<UISprite>().atlas = mAtlas;
        m_5_Vote_FreedomWeed_Sprite.GetComponent<UISprite>().atlas = mAtlas;
    }
    
    /// <summary>
    /// The Unity object checks skip sprites that are unassigned or destroyed, so this can run
    /// during teardown.
    /// </summary>
    public void Set_NULL_Atlas()
    {
        if (m_4_Marlboro_Product_Sprite)
            m_4_Marlboro_Product_Sprite.GetComponent<UISprite>().atlas = null;
        if (m_5_Vote_FreedomWeed_Sprite)
            m_5_Vote_FreedomWeed_Sprite.GetComponent<UISprite>().atlas = null;
    }

    /// <summary>
    /// Page index that is persisted. Save advances it independently of m_CurrentMesgIdx, and Load
    /// copies it into m_CurrentMesgIdx.
    /// </summary>
    int saveNextMesgID = 0;
    /// <summary>
    /// Counts Save_LoadingMesgInfo calls. It is persisted and exposed by Get_Execution_Cnt.
    /// </summary>
    int m_during_Send_Execution_Cnt = 0;
    /// <summary>
    /// Moves to the next page, wrapping around: 39 becomes 40, which is reset to 0.
    /// </summary>
    public void UP_To_LoadingMesgID()
    {
	    m_CurrentMesgIdx ++;
	    if(m_CurrentMesgIdx >= m_Loading_List_Cnt)
	    {
		    m_CurrentMesgIdx = 0;
	    }
    }
    
	/// <summary>
	/// Hides every content panel, sets up the mode widgets, and then enables exactly one page:
	/// either a special panel or the localized text panel.
	/// </summary>
	public void Show_LoadingMesg()
	{
	   	m_0_Text_Contents.SetActive(false);
	   	m_1_Comparing.SetActive(false);
	   	m_2_Annual.SetActive(false);
	   	m_3_Colorado_Result.SetActive(false);
	   	m_4_Marlboro.SetActive(false);
		m_5_Vote.SetActive(false);

		// While the game is pending, only the loading label shows. Otherwise the exit and next
		// buttons and the page counter are shown, so the user can browse.
		if(m_GameStartScene.m_CurrentScreen == eGameStartScreenType.GamePending)
		{
            m_Loading_Label.SetActive(true);
            m_Book_Exit.SetActive(false);
            m_Book_Next.SetActive(false);
            m_Book_Number_Index_Label.SetActive(false);
        }
        else
        {
            m_Loading_Label.SetActive(false);
            m_Book_Exit.SetActive(true);
            m_Book_Next.SetActive(true);
            m_Book_Number_Index_Label.SetActive(true);
        }

	    // -1 means "special panel chosen". Any case that sets a value of 0 or more selects a text
	    // key instead.
	    int Index = -1;
	    if(m_CurrentMesgIdx >= m_Loading_List_Cnt)
	    {
		    m_CurrentMesgIdx = 0;
	    }
	    // Pages 1, 3, 5, 37 and 39 enable their own panels. Every other page maps to text numbers
	    // 0..34 in order, skipping those five pages. For example, page 7 maps to Index 4.
	    switch(m_CurrentMesgIdx)
	    {
		case 0:
			Index = 0;
			break;
		
		case 1:
		    m_2_Annual.SetActive(true);
			break;
			
		case 2:
            Index = 1;
			break;

		case 3:
	        m_3_Colorado_Result.SetActive(true);
			break;

		case 4:
            Index = 2;
			break;

		case 5:
	        m_1_Comparing.SetActive(true);
			break;

		case 6:
            Index = 3;
			break;

		case 7:
            Index = 4;
			break;
			
		case 8:
            Index = 5;
			break;
			
		case 9:
            Index = 6;
			break;
			
		case 10:
            Index = 7;
			break;
			
		case 11:
            Index = 8;
			break;
			
		case 12:
            Index = 9;
			break;
			
		case 13:
            Index = 10;
			break;
			
		case 14:
            Index = 11;
			break;
			
		case 15:
            Index = 12;
			break;
		
		case 16:
            Index = 13;
			break;
			
		case 17:
            Index = 14;
			break;
			
		case 18:
            Index = 15;
			break;

		case 19:
            Index = 16;
			break;
			
		case 20:
            Index = 17;
			break;

		case 21:
            Index = 18;
			break;
			
		case 22:
            Index = 19;
			break;	
			
		case 23:
            Index = 20;
			break;

		case 24:
            Index = 21;
			break;

		case 25:
            Index = 22;
			break;

		case 26:
            Index = 23;
			break;

		case 27:
            Index = 24;
			break;

		case 28:
            Index = 25;
			break;
			
		case 29:
            Index = 26;
			break;	
		
		case 30:
            Index = 27;
			break;
					
		case 31:
            Index = 28;
			break;

		case 32:
            Index = 29;
			break;

		case 33:
            Index = 30;
			break;
			
		case 34:
            Index = 31;
			break;	
		
		case 35:
            Index = 32;
			break;
		
		case 36:
            Index = 33;
			break;
			
		case 37:
	        m_4_Marlboro.SetActive(true);
			break;
		
		
		case 38:
            Index = 34;
			break;

		case 39:
	        m_5_Vote.SetActive(true);
			break;
		
		default:
			break;
		}

	    // The label is 1-based: page 0 shows "1/40".
	    m_Book_Number_Index_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", (m_CurrentMesgIdx+1), m_Loading_List_Cnt);

        // Special panels have no text, so the text panel stays hidden.
        if(0 > Index)
        {
            return;
        }

	    m_0_Text_Contents.SetActive(true);
        // D2 pads the number to two digits, so Index 4 builds the key "TITLE_Loading_Mesg_04".
        contentTxtNameStr = string.Format("TITLE_Loading_Mesg_{0:D2}", Index);
        
        // 로딩 메시지 설정
        m_0_Text_Contents_Label.GetComponent<Custom_UILocalize>().key = contentTxtNameStr;
        // Replaces the key held in contentTxtNameStr with its localized string, which the next
        // line puts on the label.
        m_0_Text_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref contentTxtNameStr);
        m_0_Text_Contents_Label.GetComponent<UILabel>().text = contentTxtNameStr;
    }

    public int Get_Execution_Cnt()
    {
        return m_during_Send_Execution_Cnt;
    }

    public void SetLoadingSlider(float newSliderValue)
    {
        m_Loading_Slider.GetComponent<UISlider>().value = newSliderValue;
    }
    
    /// <summary>
    /// 0 means not agreed; any other value counts as agreed. It is persisted as the last field of
    /// the save file.
    /// </summary>
    int m_important_Message_Agree_setter = 0;
    public bool IsAgree_ImportantMessageBox()
    {
        if(0 == m_important_Message_Agree_setter)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saving here also advances the stored page and the execution counter, like any other Save
    /// call.
    /// </summary>
    public void Argree_ImportantMessageBox()
    {
        m_important_Message_Agree_setter = 1;
        
        Save_LoadingMesgInfo();
    }
 
    // Load Game
    public void Load_LoadingMesgInfo()
    {
        // Load LoadingMesgInfo - S
        try
        {
            // With no save file, every field keeps its in-memory value and the current page is
            // left unchanged.
            if (!ES2.Exists("WR_SaveFile_LoadingMesgInfo.dat"))
            {
                return;
            }

            ES2Reader _ES2Reader = ES2Reader.Create("WR_SaveFile_LoadingMesgInfo.dat");

            uint _testRead = _ES2Reader.Read<uint>();
            if(m_iSelfMesgCheck_Code != _testRead)
            {
                return;
            }
            
            // Load Save Data VERSION 체크... - S
            uint _testRead2 = _ES2Reader.Read<uint>();
            // Files from a newer version are ignored. Older or equal versions are read.
            if(m_iSelfMesgCheck_VERSION < _testRead2)
            {
                return;
            }
            // Load Save Data VERSION 체크... - E
            
            
            // Load Data - S
            saveNextMesgID = _ES2Reader.Read<int>();
            m_during_Send_Execution_Cnt = _ES2Reader.Read<int>();
            
            //@SC : SC_00000000_001 - S
            if(_testRead2 >= 2)
            {
                // Only version 2 files contain this field. Version 1 files leave the flag at its
                // current value.
                m_important_Message_Agree_setter = _ES2Reader.Read<int>();
            }
            //@SC : SC_00000000_001 - E

            // Load Data - E
            
            _ES2Reader.Dispose();   // It's important ( 꼭 Close() 또는 Dispose() 를 실행해야 한다.)
        }
        catch
        {
            // Any read error skips the copy into m_CurrentMesgIdx below, so the current page stays
            // where it was.
            return;
        }
        // Load LoadingMesgInfo - E
        
        m_CurrentMesgIdx = saveNextMesgID;
    }
    
    // Save LoadingMesgInfo
    public void Save_LoadingMesgInfo()
    {
        // The stored page and the counter advance before writing, so each save moves the next
        // session's starting page forward by one and wraps 39 to 0.
        saveNextMesgID ++;
        if(saveNextMesgID >= m_Loading_List_Cnt)
        {
            saveNextMesgID = 0;
        }

        m_during_Send_Execution_Cnt ++;
        
        
        // Save LoadingMesgInfo - S
        try
        {
            // The file is rewritten in full. The write order must match the read order in
            // Load_LoadingMesgInfo: marker, version, page, counter, agreement.
            ES2Writer _ES2Writer = ES2Writer.Create("WR_SaveFile_LoadingMesgInfo.dat");
                
            // Save Data - S
            uint _inputCode = m_iSelfMesgCheck_Code;
            uint _inputVersion = m_iSelfMesgCheck_VERSION;
            _ES2Writer.Write(_inputCode);
            _ES2Writer.Write(_inputVersion);
            _ES2Writer.Write(saveNextMesgID);
            _ES2Writer.Write(m_during_Send_Execution_Cnt);
            _ES2Writer.Write(m_important_Message_Agree_setter);
            // Save Data - E
            
            _ES2Writer.Save(false);                          // Don't append bytes
        }
        catch
        {
        }
        // Save LoadingMesgInfo - E
    }
    
    // Initialize Value
    void Start () 
    {
        // Show_LoadingMesg dereferences m_GameStartScene, so this lookup on the same GameObject
        // must have found a component before any page is shown.
        if(null == m_GameStartScene)
        {
            m_GameStartScene = GetComponent<GameStartScene>();
        }
	   	// Starts with the progress bar empty and hidden, and the text and first panels hidden.
	   	m_Loading_Slider.GetComponent<UISlider>().value = 0.0f;
    	m_Loading_Slider.SetActive(false);
	   	m_0_Text_Contents.SetActive(false);
    	m_1_Comparing.SetActive(false);
    	m_2_Annual.SetActive(false);
    }

    // Update is called once per frame
    void Update () 
    {
    }
}
}
