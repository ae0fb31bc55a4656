using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xen2D;

using (var game = new ExampleGame())
{
    game.Run();
}

/// <summary>
/// The assets of the shared content folder, named as the caches load them.
/// </summary>
public enum Fonts { Font }
public enum Textures { Square }

/// <summary>
/// Loads the content through the library's caches and descriptors and draws a texture and a Text2D.
/// </summary>
public class ExampleGame : Game
{
    private SpriteBatch _spriteBatch;
    private FontCache _fonts;
    private TextureCache _textures;
    private Texture2DDescriptor _square;
    private Text2D _text;

    public ExampleGame()
    {
        new GraphicsDeviceManager(this);
        Content.RootDirectory = "content";
    }

    protected override void LoadContent()
    {
        Globals.Content = Content;
        _spriteBatch = new SpriteBatch(GraphicsDevice);
        _fonts = new FontCache(typeof(Fonts));
        _textures = new TextureCache(typeof(Textures));
        _square = new Texture2DDescriptor("Square");
        var font = new SpriteFontDescriptor("Font");
        _text = Text2D.Acquire(font, new StringBuilder("Hello from Xen2D"), new Vector2(40, 40));
    }

    protected override void Update(GameTime gameTime)
    {
        _text.Update(gameTime);
        base.Update(gameTime);
    }

    protected override void Draw(GameTime gameTime)
    {
        GraphicsDevice.Clear(Color.CornflowerBlue);
        _spriteBatch.Begin();
        _spriteBatch.Draw(_textures[(int)Textures.Square], new Rectangle(40, 80, 120, 80), _square.SourceRectangle, Color.White);
        _text.Render(_spriteBatch);
        _spriteBatch.End();
        base.Draw(gameTime);
    }
}
