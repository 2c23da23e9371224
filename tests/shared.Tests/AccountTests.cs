/*
 * Unit tests for the account-side types: contact detection and storage, extended account fields
 * and their JSON round trip, credential and PIN storage under a swappable static crypto, shift
 * time text, and views built from auth attempts, reviews and referrals. Each test builds its
 * objects inline. Only StoredSecretsPerCredType changes shared state, the static Crypto
 * properties, and it resets them in finally.
 */
using System.Text;
using System.Text.Json;
using templates;

public class AccountTests
{
    [Fact]
    public void Contacts()
    {
        // The type is read from the text's shape: a mail address gives Email, a number with
        // spaces, brackets and dashes still gives Phone, and a bare name gives Default.
        Assert.Equal(ContactType.Email, Contact.DiscoverType("ivan.petrov@mail.ru"));
        Assert.Equal(ContactType.Phone, Contact.DiscoverType("+7 (900) 123-45-67"));
        Assert.Equal(ContactType.Default, Contact.DiscoverType("Ivan"));

        // ContentStorage and Content stay in step both ways. Storage set first is read back
        // through Content, editing the inner Content updates both storage and Presentation, and
        // replacing the whole Content object rewrites storage.
        var contact = new Contact { ContentStorage = "old" };
        Assert.Equal("old", contact.Content.Content);
        contact.Content.Content = "new@mail.ru";
        Assert.Equal(("new@mail.ru", "new@mail.ru"), (contact.ContentStorage, contact.Presentation));
        contact.Content = new ContactBasic { Content = "+79001112233" };
        Assert.Equal("+79001112233", contact.ContentStorage);
    }

    [Fact]
    public void AccountExtendedInfo()
    {
        var account = new PaySysAccount();
        account.SetExtInfo("Bank", "Sber", clientVisible: false);
        // A second call with the same title replaces the content, but the test expects
        // ClientVisible to stay false from the first call.
        account.SetExtInfo("Bank", "Tinkoff", clientVisible: true);
        account.SetExtInfo("Pin", 1234, required: true);

        Assert.Equal("Tinkoff", account.GetExtInfo("Bank").Content);
        Assert.False(account.GetExtInfo("Bank").ClientVisible);
        Assert.Null(account.GetExtInfo("Card"));
        // The static overload takes a null account and answers null instead of throwing.
        Assert.Null(PaySysAccount.GetExtInfo(null, "Bank"));

        // Content is JsonIgnore, so only Storage survives serialisation. The int 1234 therefore
        // comes back as the string "1234" after DeserializeExtInfo.
        var loaded = new PaySysAccount { ExtInfoStorage = JsonSerializer.Serialize(account.ExtInfo) };
        loaded.DeserializeExtInfo();
        Assert.Equal("1234", loaded.GetExtInfo("Pin").Content);
        Assert.True(loaded.GetExtInfo("Pin").Required);
        Assert.Equal("Tinkoff", loaded.GetExtInfo("Bank").Content);
    }

    /// <summary>
    /// A calling program's crypto: the UTF-8 bytes reversed.
    /// </summary>
    class ReversingCrypto : ICrypto
    {
        /// <summary>
        /// Reversal keeps the stored bytes readable in the asserts while still differing from the
        /// plain text.
        /// </summary>
        public byte[] Encrypt(string value) => Encoding.UTF8.GetBytes(value).Reverse().ToArray();
        public string Decrypt(byte[] value) => Encoding.UTF8.GetString(value.Reverse().ToArray());
    }

    [Fact]
    public void StoredSecretsPerCredType()
    {
        PaySysCreds Creds(CredTypes type) => new() { CredType = type, Login = "user", Password = "pw", Token = "tk" };
        (string, string, string) Stored(PaySysCreds creds) =>
            (Encoding.UTF8.GetString(creds.LoginStorage), Encoding.UTF8.GetString(creds.PasswordStorage), Encoding.UTF8.GetString(creds.TokenStorage));
        // With no crypto assigned, storage holds the plain UTF-8 bytes for both credentials and
        // PINs.
        Assert.Equal("pw"u8.ToArray(), Creds(CredTypes.CryptLogin_CryptPassword).PasswordStorage);
        Assert.Equal("1234"u8.ToArray(), new WorkShiftShedule { Pin = "1234" }.StorePin);
        try
        {
            // Crypto is static and shared by every instance, so the finally block must put it back
            // to null or later tests would see reversed bytes.
            PaySysCreds.Crypto = WorkShiftShedule.Crypto = new ReversingCrypto();

            var all = Creds(CredTypes.CryptLogin_CryptPassword);
            // The credential type decides what is encrypted. Crypt login encrypts all three
            // values, clear login leaves only the login plain, and clear password stores all three
            // plain, with the token following the password.
            Assert.Equal(("resu", "wp", "kt"), Stored(all));
            Assert.Equal(("user", "pw", "tk"), (all.Login, all.Password, all.Token));
            var secrets = Creds(CredTypes.ClearLogin_CryptPassword);
            Assert.Equal(("user", "wp", "kt"), Stored(secrets));
            var clear = Creds(CredTypes.ClearLogin_ClearPassword);
            Assert.Equal(("user", "pw", "tk"), Stored(clear));

            // CutSecrets blanks the password and token to empty strings and keeps the login.
            all.CutSecrets();
            Assert.Equal(("user", "", ""), (all.Login, all.Password, all.Token));

            var shedule = new WorkShiftShedule { Pin = "1234" };
            Assert.Equal("4321"u8.ToArray(), shedule.StorePin);
            Assert.Equal("1234", shedule.Pin);
            shedule.Pin = null;
            Assert.Null(shedule.Pin);
        }
        finally
        {
            PaySysCreds.Crypto = WorkShiftShedule.Crypto = null;
        }
    }

    [Fact]
    public void WorkShiftTimes()
    {
        // ShiftTxt is read as days.hours:minutes, so "1.02:30" is one day, two hours and thirty
        // minutes.
        var shift = new WorkShift { ShiftTxt = "1.02:30" };

        Assert.Equal(new TimeSpan(1, 2, 30, 0), shift.Shift);
        shift.Span = new TimeSpan(0, 8, 10, 45);
        // Text keeps only days, hours and minutes, so the 45 seconds are dropped, and blank text
        // reads as a zero span.
        Assert.Equal("0.08:10", shift.SpanTxt);
        Assert.Equal(TimeSpan.Zero, new WorkShift { SpanTxt = " " }.Span);
    }

    [Fact]
    public void AccountOwnershipViews()
    {
        var attempt = new AccountAuthAttempt
        {
            ID = 3, TaskID = 5, Type = AccountAuthTypes.Photo, State = AccountAuthStates.Wait, Message = "m",
            Account = new PaySysAccount { ID = 11, Record = "4111", SubRecord = "sub", Authorized = true },
        };

        // The number passed in comes out unchanged as view.Exchange, while TaskID becomes
        // view.Task.
        var view = attempt.GetView(4126763);

        Assert.Equal((11, "4111", "sub", true, 4126763, 5), (view.Account, view.Record, view.SubRecord, view.Authorized, view.Exchange, view.Task));
        Assert.Equal((AccountAuthTypes.Photo, AccountAuthStates.Wait, "m"), (view.Type, view.State, view.Message));
        var photo = new AccountPhotoView(attempt);
        Assert.Equal((3, 5, AccountAuthTypes.Photo), (photo.ID, photo.TaskID, photo.Type));
        // The photo view holds the same account object, not a copy.
        Assert.Same(attempt.Account, photo.Account);
    }

    [Fact]
    public void Reviews()
    {
        var review = new Review { ID = 1, ClientID = 5, Stamp = new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Local), Nick = "n", Post = "p", Stars = 4 };

        var view = review.GetView(5);

        Assert.Equal((1, "n", "p", 4, true), (view.ID, view.Nick, view.Post, view.Stars, view.My));
        // A stamp built in local time comes out of the view with UTC kind.
        Assert.Equal(DateTimeKind.Utc, view.Stamp.Kind);
        // My is true only when the reader's ID equals ClientID; another ID or null gives false.
        Assert.False(review.GetView(6).My);
        Assert.False(review.GetView(null).My);
        // FillFromView keeps the review's own ClientID 9, ignores My, copies the other fields and
        // returns the review itself.
        var edited = new Review { ClientID = 9 }.FillFromView(new ReviewView { ID = 2, Nick = "x", Post = "y", Stars = 5, My = true });
        Assert.Equal((2, 9, "x", "y", 5), (edited.ID, edited.ClientID, edited.Nick, edited.Post, edited.Stars));
    }

    [Fact]
    public void ReferralViewAndBack()
    {
        var view = new ReferralView(new Referral { ID = 7, Name = "Main", Type = ReferralTypes.Client, OwnerID = 3, Description = "d", Percept = 5 });
        var before = DateTime.Now;

        // The owner comes from the argument 12, not from the referral's OwnerID 3, and Created is
        // stamped at the call.
        var referral = view.GetReferral(12);

        Assert.Equal("[8:Referral:7]", view.LogView);
        Assert.Equal((ObjectLinkTypes.Referral, "7"), (view.Link.Type, view.Link.LinkId));
        Assert.Equal((7, "Main", ReferralTypes.Client, 12, "d"), (referral.ID, referral.Name, referral.Type, referral.OwnerID, referral.Description));
        Assert.InRange(referral.Created, before, DateTime.Now);
    }
}
