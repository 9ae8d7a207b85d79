/*
 * Fills the seven-day reward confirmation box with localized text on Start. It finds three
 * day7string children under "word0", initializes each, and sets a headline and a second line. It
 * then appends the reward for Launcher.m_dayCount to the headline; day 6 also fills and activates
 * the extra line.
 */
using UnityEngine;

public class quedingkuangword : MonoBehaviour
{
	private day7string m_text;

	private day7string m_text_buchong;

	private day7string m_mingtianzailaiText;

	private Locale locale;

	public static int m_dayNum;

	/// <summary>
	/// init must run on each text before Text is assigned.
	/// </summary>
	private void Start()
	{
		this.locale = LocaleManager.Instance.locale;
		this.m_text = this.getday7Str("Text0");
		this.m_text.init();
		this.m_text.Text = this.locale.GetLocalisedString("day7reward_kuang0");
		this.m_mingtianzailaiText = this.getday7Str("Text1");
		this.m_mingtianzailaiText.init();
		this.m_mingtianzailaiText.Text = this.locale.GetLocalisedString("day7reward_kuang1");
		this.m_text_buchong = this.getday7Str("Textbuchong");
		this.m_text_buchong.init();
		// The amount is appended to the localized prefix. Day 3 gives prefix + "500" + the
		// day7reward_kuang_gold string. Day 4 gives "2" + the day7reward_kuang_ge string + the
		// day7reward_kuang_lansejiasu string. Values outside 0 to 7 leave only the prefix.
		switch (Launcher.m_dayCount)
		{
		case 0:
			this.m_text.Text = this.m_text.Text + "300" + this.locale.GetLocalisedString("day7reward_kuang_gold");
			break;
		case 1:
			this.m_text.Text = this.m_text.Text + "1" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_lansejiasu");
			break;
		case 2:
			this.m_text.Text = this.m_text.Text + "1" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_jiasuhuojian");
			break;
		case 3:
			this.m_text.Text = this.m_text.Text + "500" + this.locale.GetLocalisedString("day7reward_kuang_gold");
			break;
		case 4:
			this.m_text.Text = this.m_text.Text + "2" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_lansejiasu");
			break;
		case 5:
			this.m_text.Text = this.m_text.Text + "2" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_jiasuhuojian");
			break;
		case 6:
			// Day 6 ends the headline with a comma and puts the rest on the extra line: 3 of each
			// of the two items.
			this.m_text.Text = this.m_text.Text + "888" + this.locale.GetLocalisedString("day7reward_kuang_gold") + ",";
			this.m_text_buchong.gameObject.SetActive(true);
			this.m_text_buchong.Text = "3" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_lansejiasu") + ",3" + this.locale.GetLocalisedString("day7reward_kuang_ge") + this.locale.GetLocalisedString("day7reward_kuang_jiasuhuojian");
			break;
		case 7:
			// Day 7 repeats day 3's 500 gold.
			this.m_text.Text = this.m_text.Text + "500" + this.locale.GetLocalisedString("day7reward_kuang_gold");
			break;
		}
	}

	private day7string getday7Str(string name)
	{
		// Find returns null when a child is missing, and GetComponent on that null then throws.
		Transform transform = base.transform.Find("word0").Find(name);
		return transform.GetComponent<day7string>();
	}

	private void Update()
	{
	}
}
