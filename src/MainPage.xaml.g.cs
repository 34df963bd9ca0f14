#pragma warning disable 1591

using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DraneVik.MoreThanPoker {
    public partial class MainPage : ContentPage {
        private Image MainBackground, Exit, ShowDown, Help;
        private Image Hole1, Hole1Correct, Hole1Incorrect;
        private Label Hole1QuestionId, Hole1Answer, Hole1Lbl;
        private Image Hole2, Hole2Correct, Hole2Incorrect;
        private Label Hole2QuestionId, Hole2Answer, Hole2Lbl;
        private Image Flop1, Flop1Correct, Flop1Incorrect;
        private Label Flop1QuestionId, Flop1Answer, Flop1Lbl;
        private Image Flop2, Flop2Correct, Flop2Incorrect;
        private Label Flop2QuestionId, Flop2Answer, Flop2Lbl;
        private Image Flop3, Flop3Correct, Flop3Incorrect;
        private Label Flop3QuestionId, Flop3Answer, Flop3Lbl;
        private Image Turn, TurnCorrect, TurnIncorrect;
        private Label TurnQuestionId, TurnAnswer, TurnLbl;
        private Image River, RiverCorrect, RiverIncorrect;
        private Label RiverQuestionId, RiverAnswer, RiverLbl;

        private void InitializeComponent() {
            var customFontFamily = new OnPlatform<string>();
            customFontFamily.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "nandaka_western.ttf" });
            customFontFamily.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "nandaka_western.ttf#nandaka_western.ttf" });

            var resources = new ResourceDictionary();
            resources.Add("CustomFontFamily", customFontFamily);

            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = (string)customFontFamily });
            resources.Add(labelStyle);

            var buttonStyle = new Style(typeof(Button));
            buttonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = (string)customFontFamily });
            buttonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 20.0 });
            resources.Add(buttonStyle);

            var entryStyle = new Style(typeof(Entry));
            entryStyle.Setters.Add(new Setter { Property = Entry.FontFamilyProperty, Value = (string)customFontFamily });
            entryStyle.Setters.Add(new Setter { Property = Entry.FontSizeProperty, Value = 20.0 });
            resources.Add(entryStyle);

            Resources = resources;
            BackgroundColor = Color.FromRgb(49, 88, 41);
            BindingContext = new MainViewModel();

            var relativeLayout = new RelativeLayout();

            MainBackground = new Image { Source = "rsz_pozadina_1.png", Opacity = 1.0, Scale = 1.1 };
            RelativeLayout.SetWidthConstraint(MainBackground, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(MainBackground, Constraint.RelativeToParent(parent => parent.Height));
            ((IList<View>)relativeLayout.Children).Add(MainBackground);

            var grid = new Grid();
            RelativeLayout.SetWidthConstraint(grid, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(grid, Constraint.RelativeToParent(parent => parent.Height));
            for (int row = 0; row < 5; row++)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            for (int column = 0; column < 7; column++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Hole 1
            Hole1 = new Image { Scale = 1.3, Opacity = 0.5, TranslationX = 20, TranslationY = 40 };
            Hole1.SetBinding(Image.SourceProperty, "CardBack");
            var hole1Tap = new TapGestureRecognizer { CommandParameter = "Hole1" };
            hole1Tap.Tapped += OnButtonClicked;
            Hole1.GestureRecognizers.Add(hole1Tap);
            grid.Children.Add(Hole1, 0, 0);
            Hole1Correct = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 50, TranslationX = 11 };
            grid.Children.Add(Hole1Correct, 0, 0);
            Hole1Incorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 50, TranslationX = 10 };
            grid.Children.Add(Hole1Incorrect, 0, 0);
            Hole1QuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.EndAndExpand, TextColor = Color.Black, FontSize = 22, TranslationX = 20, TranslationY = -5, Text = "" };
            grid.Children.Add(Hole1QuestionId, 0, 0);
            Hole1Answer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.EndAndExpand, TextColor = Color.Black, FontSize = 24, TranslationX = 20, TranslationY = 45, Text = "" };
            grid.Children.Add(Hole1Answer, 0, 0);
            Hole1Lbl = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0.5, VerticalOptions = LayoutOptions.EndAndExpand, Text = "Hole 1", TextColor = Color.Yellow, FontSize = 18, TranslationX = 20 };
            grid.Children.Add(Hole1Lbl, 0, 1);

            // Hole 2
            Hole2 = new Image { Scale = 1.3, Opacity = 0.5, TranslationX = -20, TranslationY = 40 };
            Hole2.SetBinding(Image.SourceProperty, "CardBack");
            var hole2Tap = new TapGestureRecognizer { CommandParameter = "Hole2" };
            hole2Tap.Tapped += OnButtonClicked;
            Hole2.GestureRecognizers.Add(hole2Tap);
            grid.Children.Add(Hole2, 6, 0);
            Hole2Correct = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 50, TranslationX = -29 };
            grid.Children.Add(Hole2Correct, 6, 0);
            Hole2Incorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 50, TranslationX = -30 };
            grid.Children.Add(Hole2Incorrect, 6, 0);
            Hole2QuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.EndAndExpand, TextColor = Color.Black, FontSize = 22, TranslationX = -20, TranslationY = -5, Text = "" };
            grid.Children.Add(Hole2QuestionId, 6, 0);
            Hole2Answer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.EndAndExpand, TextColor = Color.Black, FontSize = 24, TranslationX = -20, TranslationY = 45, Text = "" };
            grid.Children.Add(Hole2Answer, 6, 0);
            Hole2Lbl = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0.5, VerticalOptions = LayoutOptions.EndAndExpand, Text = "Hole 2", TextColor = Color.Yellow, FontSize = 18, TranslationX = -20 };
            grid.Children.Add(Hole2Lbl, 6, 1);

            // Exit
            Exit = new Image { Source = "exit.png", Opacity = 1.0, TranslationY = 6, TranslationX = 10 };
            var exitTap = new TapGestureRecognizer();
            exitTap.Tapped += ExitAppCallback;
            Exit.GestureRecognizers.Add(exitTap);
            grid.Children.Add(Exit, 0, 2);

            // Showdown
            ShowDown = new Image { Source = "chip.png", Opacity = 0.5, TranslationY = 5, TranslationX = -10 };
            var showDownTap = new TapGestureRecognizer { CommandParameter = "ShowDown,1" };
            showDownTap.Tapped += OnButtonClicked;
            ShowDown.GestureRecognizers.Add(showDownTap);
            grid.Children.Add(ShowDown, 6, 2);

            // Help
            Help = new Image { Source = "Icon.png", Scale = 0.8, Opacity = 0.5, TranslationY = -15 };
            var helpTap = new TapGestureRecognizer { CommandParameter = "Help,0.8" };
            helpTap.Tapped += OnButtonClicked;
            Help.GestureRecognizers.Add(helpTap);
            grid.Children.Add(Help, 0, 4);

            // Flop 1
            Flop1 = new Image { Scale = 1.3, Opacity = 0.5, TranslationY = 20 };
            Flop1.SetBinding(Image.SourceProperty, "CardBack");
            var flop1Tap = new TapGestureRecognizer { CommandParameter = "Flop1" };
            flop1Tap.Tapped += OnButtonClicked;
            Flop1.GestureRecognizers.Add(flop1Tap);
            grid.Children.Add(Flop1, 1, 3);
            Flop1Correct = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop1Correct, 1, 3);
            Flop1Incorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop1Incorrect, 1, 3);
            Flop1QuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 22, TranslationY = -25, Text = "" };
            grid.Children.Add(Flop1QuestionId, 1, 3);
            Flop1Answer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 24, TranslationX = 0, TranslationY = 25, Text = "" };
            grid.Children.Add(Flop1Answer, 1, 3);
            Flop1Lbl = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Opacity = 0.5, Text = "Flop 1", TextColor = Color.Yellow, FontSize = 18, TranslationY = -20 };
            grid.Children.Add(Flop1Lbl, 1, 4);

            // Flop 2
            Flop2 = new Image { Scale = 1.3, Opacity = 0.5, TranslationY = 20 };
            Flop2.SetBinding(Image.SourceProperty, "CardBack");
            var flop2Tap = new TapGestureRecognizer { CommandParameter = "Flop2" };
            flop2Tap.Tapped += OnButtonClicked;
            Flop2.GestureRecognizers.Add(flop2Tap);
            grid.Children.Add(Flop2, 2, 3);
            Flop2Correct = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop2Correct, 2, 3);
            Flop2Incorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop2Incorrect, 2, 3);
            Flop2QuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 22, TranslationY = -25, Text = "" };
            grid.Children.Add(Flop2QuestionId, 2, 3);
            Flop2Answer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 24, TranslationX = 0, TranslationY = 25, Text = "" };
            grid.Children.Add(Flop2Answer, 2, 3);
            Flop2Lbl = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Opacity = 0.5, Text = "Flop 2", TextColor = Color.Yellow, FontSize = 18, TranslationY = -20 };
            grid.Children.Add(Flop2Lbl, 2, 4);

            // Flop 3
            Flop3 = new Image { Scale = 1.3, Opacity = 0.5, TranslationY = 20 };
            Flop3.SetBinding(Image.SourceProperty, "CardBack");
            var flop3Tap = new TapGestureRecognizer { CommandParameter = "Flop3" };
            flop3Tap.Tapped += OnButtonClicked;
            Flop3.GestureRecognizers.Add(flop3Tap);
            grid.Children.Add(Flop3, 3, 3);
            Flop3Correct = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop3Correct, 3, 3);
            Flop3Incorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(Flop3Incorrect, 3, 3);
            Flop3QuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 22, TranslationY = -25, Text = "" };
            grid.Children.Add(Flop3QuestionId, 3, 3);
            Flop3Answer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 24, TranslationX = 0, TranslationY = 25, Text = "" };
            grid.Children.Add(Flop3Answer, 3, 3);
            Flop3Lbl = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Opacity = 0.5, Text = "Flop 3", TextColor = Color.Yellow, FontSize = 18, TranslationY = -20 };
            grid.Children.Add(Flop3Lbl, 3, 4);

            // Turn
            Turn = new Image { Scale = 1.3, Opacity = 0.5, TranslationY = 20 };
            Turn.SetBinding(Image.SourceProperty, "CardBack");
            var turnTap = new TapGestureRecognizer { CommandParameter = "Turn" };
            turnTap.Tapped += OnButtonClicked;
            Turn.GestureRecognizers.Add(turnTap);
            grid.Children.Add(Turn, 4, 3);
            TurnCorrect = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(TurnCorrect, 4, 3);
            TurnIncorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(TurnIncorrect, 4, 3);
            TurnQuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 22, TranslationY = -25, Text = "" };
            grid.Children.Add(TurnQuestionId, 4, 3);
            TurnAnswer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 24, TranslationX = 0, TranslationY = 25, Text = "" };
            grid.Children.Add(TurnAnswer, 4, 3);
            TurnLbl = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Opacity = 0.5, Text = "Turn", TextColor = Color.Yellow, FontSize = 18, TranslationY = -20 };
            grid.Children.Add(TurnLbl, 4, 4);

            // River
            River = new Image { Scale = 1.3, Opacity = 0.5, TranslationY = 20 };
            River.SetBinding(Image.SourceProperty, "CardBack");
            var riverTap = new TapGestureRecognizer { CommandParameter = "River" };
            riverTap.Tapped += OnButtonClicked;
            River.GestureRecognizers.Add(riverTap);
            grid.Children.Add(River, 5, 3);
            RiverCorrect = new Image { Source = "vidjeno.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(RiverCorrect, 5, 3);
            RiverIncorrect = new Image { Source = "x.png", Opacity = 0, Scale = 0.8, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.End, TranslationY = 30, TranslationX = -10 };
            grid.Children.Add(RiverIncorrect, 5, 3);
            RiverQuestionId = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 22, TranslationY = -25, Text = "" };
            grid.Children.Add(RiverQuestionId, 5, 3);
            RiverAnswer = new Label { HorizontalOptions = LayoutOptions.Center, Opacity = 0, VerticalOptions = LayoutOptions.End, TextColor = Color.Black, FontSize = 24, TranslationX = 0, TranslationY = 25, Text = "" };
            grid.Children.Add(RiverAnswer, 5, 3);
            RiverLbl = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand, Opacity = 0.5, Text = "River", TextColor = Color.Yellow, FontSize = 18, TranslationY = -20 };
            grid.Children.Add(RiverLbl, 5, 4);

            // Start new game
            var startNew = new Image { Source = "startnew.png", Scale = 0.8, Opacity = 1.0, TranslationY = -15 };
            var startNewTap = new TapGestureRecognizer();
            startNewTap.Tapped += StartNewCallback;
            startNew.GestureRecognizers.Add(startNewTap);
            grid.Children.Add(startNew, 6, 4);

            ((IList<View>)relativeLayout.Children).Add(grid);
            Content = relativeLayout;

            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("MainBackground", MainBackground);
            nameScope.RegisterName("Hole1", Hole1);
            nameScope.RegisterName("Hole1Correct", Hole1Correct);
            nameScope.RegisterName("Hole1Incorrect", Hole1Incorrect);
            nameScope.RegisterName("Hole1QuestionId", Hole1QuestionId);
            nameScope.RegisterName("Hole1Answer", Hole1Answer);
            nameScope.RegisterName("Hole1Lbl", Hole1Lbl);
            nameScope.RegisterName("Hole2", Hole2);
            nameScope.RegisterName("Hole2Correct", Hole2Correct);
            nameScope.RegisterName("Hole2Incorrect", Hole2Incorrect);
            nameScope.RegisterName("Hole2QuestionId", Hole2QuestionId);
            nameScope.RegisterName("Hole2Answer", Hole2Answer);
            nameScope.RegisterName("Hole2Lbl", Hole2Lbl);
            nameScope.RegisterName("Exit", Exit);
            nameScope.RegisterName("ShowDown", ShowDown);
            nameScope.RegisterName("Help", Help);
            nameScope.RegisterName("Flop1", Flop1);
            nameScope.RegisterName("Flop1Correct", Flop1Correct);
            nameScope.RegisterName("Flop1Incorrect", Flop1Incorrect);
            nameScope.RegisterName("Flop1QuestionId", Flop1QuestionId);
            nameScope.RegisterName("Flop1Answer", Flop1Answer);
            nameScope.RegisterName("Flop1Lbl", Flop1Lbl);
            nameScope.RegisterName("Flop2", Flop2);
            nameScope.RegisterName("Flop2Correct", Flop2Correct);
            nameScope.RegisterName("Flop2Incorrect", Flop2Incorrect);
            nameScope.RegisterName("Flop2QuestionId", Flop2QuestionId);
            nameScope.RegisterName("Flop2Answer", Flop2Answer);
            nameScope.RegisterName("Flop2Lbl", Flop2Lbl);
            nameScope.RegisterName("Flop3", Flop3);
            nameScope.RegisterName("Flop3Correct", Flop3Correct);
            nameScope.RegisterName("Flop3Incorrect", Flop3Incorrect);
            nameScope.RegisterName("Flop3QuestionId", Flop3QuestionId);
            nameScope.RegisterName("Flop3Answer", Flop3Answer);
            nameScope.RegisterName("Flop3Lbl", Flop3Lbl);
            nameScope.RegisterName("Turn", Turn);
            nameScope.RegisterName("TurnCorrect", TurnCorrect);
            nameScope.RegisterName("TurnIncorrect", TurnIncorrect);
            nameScope.RegisterName("TurnQuestionId", TurnQuestionId);
            nameScope.RegisterName("TurnAnswer", TurnAnswer);
            nameScope.RegisterName("TurnLbl", TurnLbl);
            nameScope.RegisterName("River", River);
            nameScope.RegisterName("RiverCorrect", RiverCorrect);
            nameScope.RegisterName("RiverIncorrect", RiverIncorrect);
            nameScope.RegisterName("RiverQuestionId", RiverQuestionId);
            nameScope.RegisterName("RiverAnswer", RiverAnswer);
            nameScope.RegisterName("RiverLbl", RiverLbl);
        }
    }
}
#pragma warning restore 1591
