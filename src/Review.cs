using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//==================================
public class Review : ReferenceObject<int>
{
    [NotMapped]
    public override ObjectLinkTypes TypeId { get { return ObjectLinkTypes.Review; } }

    public virtual Client Client { get; set; }
    public int ClientID { get; set; }

    public DateTime Stamp { get; set; }
    public string Nick { get; set; }
    public string Post { get; set; }
    public int Stars { get; set; }
    public virtual ClientAddress ClientAddress { get; set; }

    /// <summary>
    /// null - ожидает проверки, иначе результат проверки
    /// </summary>
    public bool? PassModeration { get; set; }

    /// <summary>
    /// Заполружает отзыв для клиента с учётом его прав
    /// </summary>
    /// <param name="clientID"></param>
    /// <returns></returns>
    public ReviewView GetView(int? clientID)
    {
        return new ReviewView
        {
            ID = ID,
            Stamp = Stamp.ToUniversalTime(),
            Nick = Nick,
            Post = Post,
            Stars = Stars,
            My = (clientID == null ? false : (int)clientID == ClientID)
        };
    }

    /// <summary>
    /// Заполняет поля отзыва из его отображения
    /// </summary>
    public Review FillFromView(ReviewView view)
    {
        // Only the editable fields are copied; ClientID, Stamp and moderation stay as they are.
        ID = view.ID;
        Nick = view.Nick;
        Post = view.Post;
        Stars = view.Stars;

        return this;
    }
}
//==================================
