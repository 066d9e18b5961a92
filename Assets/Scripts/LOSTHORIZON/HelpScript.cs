/*
 * Pages through help text taken from a Translate1 component, filling nine title and eight content
 * labels per page. pageno is the current page, counted from zero. DefaultHelp resets to the first
 * page, and ScrollLeft and ScrollRight move one page, play a click and scroll back to the top. The
 * left and right buttons are enabled or disabled so the reader cannot step before the first page
 * or past translate.maxpage.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpScript : MonoBehaviour
{
    public ScrollRect scroll;
    public AudioSource click;
    public Text pages;
    /// <summary>
    /// title heads the page, while title1 to title8 and content1 to content8 form eight heading and
    /// body pairs; unused slots get a single space.
    /// </summary>
    public Text title, title1, title2, title3, title4, title5, title6, title7, title8;
    public Text content1, content2, content3, content4, content5, content6, content7, content8;
    public Translate1 translate;
    public Button left;
    public Button right;
    /// <summary>
    /// The page index is zero-based, while the page counter shows it one-based.
    /// </summary>
    private int pageno;

    public void DefaultHelp()
    {
        // A value of 1 is the top of a vertical ScrollRect, so each page opens scrolled to its
        // start.
        scroll.verticalNormalizedPosition = 1f;
        pageno = 0;
        left.interactable = false;
        right.interactable = true;

        // Only page 0 is handled here; it has five sections, so slots 6 to 8 are blanked.
        switch (pageno)
        {
            case 0:
                // pageno + 1 is added as numbers before it is joined to the text, so page 0 of 2
                // shows "1/2".
                pages.text = pageno + 1 + "/" + translate.maxpage;
                title.text = translate.title1;
                title1.text = translate.title2;
                title2.text = translate.title3;
                title3.text = translate.title4;
                title4.text = translate.title5;
                title5.text = translate.title6;
                title6.text = " ";
                title7.text = " ";
                title8.text = " ";
                content1.text = translate.content1;
                content2.text = translate.content2;
                content3.text = translate.content3;
                content4.text = translate.content4;
                content5.text = translate.content5;
                content6.text = " ";
                content7.text = " ";
                content8.text = " ";
                break;
        }
    }

    public void ScrollLeft()
    {
        click.Play();

        // On the first page nothing changes except the click sound.
        if (pageno > 0)
        {
            pageno -= 1;

            right.interactable = true;
            scroll.verticalNormalizedPosition = 1f;

            // Only pages 0 and 1 have cases. For a higher page no case matches, so the labels keep
            // the previous page's text and the counter is not updated.
            switch (pageno)
            {
                case 0:
                    pages.text = pageno + 1 + "/" + translate.maxpage;
                    title.text = translate.title1;
                    title1.text = translate.title2;
                    title2.text = translate.title3;
                    title3.text = translate.title4;
                    title4.text = translate.title5;
                    title5.text = translate.title6;
                    title6.text = " ";
                    title7.text = " ";
                    title8.text = " ";
                    content1.text = translate.content1;
                    content2.text = translate.content2;
                    content3.text = translate.content3;
                    content4.text = translate.content4;
                    content5.text = translate.content5;
                    content6.text = " ";
                    content7.text = " ";
                    content8.text = " ";
                    break;
                // Page 1 has no top heading and fills all eight sections, from title7 to title14
                // and content6 to content13.
                case 1:
                    pages.text = pageno + 1 + "/" + translate.maxpage;
                    title.text = " ";
                    title1.text = translate.title7;
                    title2.text = translate.title8;
                    title3.text = translate.title9;
                    title4.text = translate.title10;
                    title5.text = translate.title11;
                    title6.text = translate.title12;
                    title7.text = translate.title13;
                    title8.text = translate.title14;
                    content1.text = translate.content6;
                    content2.text = translate.content7;
                    content3.text = translate.content8;
                    content4.text = translate.content9;
                    content5.text = translate.content10;
                    content6.text = translate.content11;
                    content7.text = translate.content12;
                    content8.text = translate.content13;
                    break;
            }

            // Reaching the first page disables the left button; the right button was already
            // re-enabled above.
            if (pageno == 0)
            {
                left.interactable = false;
            }
        }
    }

    public void ScrollRight()
    {
        click.Play();

        // maxpage is a page count, so the last zero-based index is maxpage - 1.
        if (pageno < translate.maxpage - 1)
        {
            pageno += 1;

            left.interactable = true;
            scroll.verticalNormalizedPosition = 1f;

            switch (pageno)
            {
                case 0:
                    pages.text = pageno + 1 + "/" + translate.maxpage;
                    title.text = translate.title1;
                    title1.text = translate.title2;
                    title2.text = translate.title3;
                    title3.text = translate.title4;
                    title4.text = translate.title5;
                    title5.text = translate.title6;
                    title6.text = " ";
                    title7.text = " ";
                    title8.text = " ";
                    content1.text = translate.content1;
                    content2.text = translate.content2;
                    content3.text = translate.content3;
                    content4.text = translate.content4;
                    content5.text = translate.content5;
                    content6.text = " ";
                    content7.text = " ";
                    content8.text = " ";
                    break;
                case 1:
                    pages.text = pageno + 1 + "/" + translate.maxpage;
                    title.text = " ";
                    title1.text = translate.title7;
                    title2.text = translate.title8;
                    title3.text = translate.title9;
                    title4.text = translate.title10;
                    title5.text = translate.title11;
                    title6.text = translate.title12;
                    title7.text = translate.title13;
                    title8.text = translate.title14;
                    content1.text = translate.content6;
                    content2.text = translate.content7;
                    content3.text = translate.content8;
                    content4.text = translate.content9;
                    content5.text = translate.content10;
                    content6.text = translate.content11;
                    content7.text = translate.content12;
                    content8.text = translate.content13;
                    break;
            }
        }

        // This check also runs when the guard above blocked the move, so the right button is
        // disabled on the last page even if no page change happened.
        if (pageno == translate.maxpage - 1)
        {
            right.interactable = false;
        }
    }
}
