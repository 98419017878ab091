/*
 * Tests how PicturesList moves through its pictures, using small lists built from plain ids. Each
 * test checks which picture the next, previous and next-unseen calls return, and that
 * CurrentPicture follows the last move. One test checks that stepping back from the front reorders
 * the list itself. The Ids helper joins the list's ids into one comma string, so a whole order can
 * be compared at once.
 */
using NUnit.Framework;
using System.Collections.Generic;
using System.Linq;

namespace Pixabay_Wallpaper.Tests
{
    public class PicturesListTests
    {
        static PicturesList List(params string[] ids)
        {
            // For the id "7", this makes ID "7", URL "7.jpg" and User "user7"; only the ID is ever
            // asserted.
            return new PicturesList { Pictures = ids.Select(id => new Picture { ID = id, URL = id + ".jpg", User = "user" + id }).ToList() };
        }

        static string Ids(IEnumerable<Picture> pictures)
        {
            return string.Join(",", pictures.Select(p => p.ID));
        }

        [Test]
        public void BrowsingGoesForwardAndBackWrappingAround()
        {
            var list = List("1", "2", "3");

            Assert.That(list.GetNextUnseenWallpaper().ID, Is.EqualTo("1"));
            Assert.That(list.GetNextWallpaper().ID, Is.EqualTo("2"));
            Assert.That(list.GetNextWallpaper().ID, Is.EqualTo("3"));
            // The fourth step from "3" wraps round to "1" instead of running off the end, and
            // stepping back from there returns "3".
            Assert.That(list.GetNextWallpaper().ID, Is.EqualTo("1"));
            Assert.That(list.GetPrevWallpaper().ID, Is.EqualTo("3"));
            Assert.That(list.CurrentPicture.ID, Is.EqualTo("3"));
        }

        [Test]
        public void NextUnseenContinuesAfterTheFurthestSeenPicture()
        {
            var list = List("1", "2", "3", "4");
            list.GetNextWallpaper();
            list.GetNextWallpaper();
            list.GetNextWallpaper();
            // After three forward steps and one step back, next-unseen is expected to give "4"
            // rather than the picture after the current one. Once past the end, it wraps round to
            // "1".
            list.GetPrevWallpaper();

            Assert.That(list.GetNextUnseenWallpaper().ID, Is.EqualTo("4"));
            Assert.That(list.GetNextUnseenWallpaper().ID, Is.EqualTo("1"));
        }

        [Test]
        public void PreviousFromTheFirstPictureBringsTheLastToTheFront()
        {
            var list = List("1", "2", "3");
            list.GetNextUnseenWallpaper();

            Assert.That(list.GetPrevWallpaper().ID, Is.EqualTo("3"));
            // Stepping back from the first picture moves the last one to the front rather than
            // only changing an index. A second step back rotates again, from "3,1,2" to "2,3,1".
            Assert.That(Ids(list.Pictures), Is.EqualTo("3,1,2"));
            Assert.That(list.GetPrevWallpaper().ID, Is.EqualTo("2"));
            Assert.That(Ids(list.Pictures), Is.EqualTo("2,3,1"));
        }

        [Test]
        public void AnEmptyListGivesNull()
        {
            // With no ids the list is empty, and every move is expected to return null rather than
            // throw.
            var list = List();

            Assert.That(list.GetNextUnseenWallpaper(), Is.Null);
            Assert.That(list.GetNextWallpaper(), Is.Null);
            Assert.That(list.GetPrevWallpaper(), Is.Null);
        }
    }
}
